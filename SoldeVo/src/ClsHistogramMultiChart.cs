/*
 * Builds one histogram bar chart per selected item, such as a feature, server, user, host or one
 * of their groups, by asking a web service for usage rows and turning them into the share of
 * samples at or above each licence count. The one-argument overload only records a deferred call
 * in auto-chart mode. Otherwise the main overload reads the filters from DataObject and sets the
 * description fields, then calls GetSelectedItem, which picks ItemList, ItemDescList, ItemName and
 * the title parts that the item loop reads. For each item the loop builds a chart control, sends a
 * contract with that item's field overridden, and passes the rows through GetDataHistogram before
 * filling bars, axis labels and legend. The charts land in a 1001-slot array, in tabs for
 * interactive runs or as saved images for scheduled ones, while DataObject and Global.dtExportData
 * collect per-tab side data on the way.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;

namespace SoldeVo
{
    /// <summary>
    /// One instance carries state between the main overload and GetSelectedItem through its private
    /// fields. ItemList, ItemDescList and ItemName are not reset at the start of a run, so reusing
    /// an instance for a second run whose group name matches no case leaves the first run's lists
    /// and field choice in place. The title parts, by contrast, are cleared on each call of the
    /// two-argument overload.
    /// </summary>
    public class ClsHistogramMultiChart
    {

        /// <summary>
        /// ItemList and ItemDescList are read at the same index for each tab, so they must have
        /// matching lengths. They reference the lists held by DataObject, not copies.
        /// </summary>
        private ArrayList ItemList = new ArrayList();

        /// <summary>
        /// Only the feature and server cases fill this from a separate description list
        /// (AppNameDescList or ServerNameDescList). Every group, user and host case points it at
        /// the same list as ItemList. Descriptions are used for the chart title, the tab caption,
        /// the export table name and the no-data message, while ItemList supplies the value written
        /// into the contract sent to the service.
        /// </summary>
        private ArrayList ItemDescList = new ArrayList();

        /// <summary>
        /// ItemName decides which contract field each tab overrides. It must match one of the names
        /// tested in the main loop.
        /// </summary>
        private string ItemName = string.Empty;

        /// <summary>
        /// appDescName and serverDescName are set at the start of each run and read when the title
        /// parts are built.
        /// </summary>
        private string appDescName = string.Empty;

        /// <summary>
        /// Both description fields are written only by the FeatureServer and Group branches of the
        /// main overload. For any other tab name they keep the values from an earlier run of the
        /// same instance, or stay empty on a fresh one, and GetSelectedItem still builds title
        /// parts from them.
        /// </summary>
        private string serverDescName = string.Empty;

        /// <summary>
        /// TitlePart1 labels the per-tab list. Parts 2 and 3 describe the fixed filters, and each
        /// part starts with " - " so the parts can be joined directly.
        /// </summary>
        private string TitlePart1 = string.Empty;

        /// <summary>
        /// These are fields rather than locals, so the "&lt;Unassigned&gt;" rewrite inside the item
        /// loop stays in place for every later item of the run. The parts join without separators
        /// of their own: TitlePart1 "Servers: ", item "S1" and TitlePart2 " - Feature: F1" give
        /// "Servers: S1 - Feature: F1".
        /// </summary>
        private string TitlePart2 = string.Empty;

        /// <summary>
        /// Only the three-list cases of GetSelectedItem set this part. In the two-list cases it
        /// stays empty after the reset, so the title runs from TitlePart2 straight into the date
        /// range.
        /// </summary>
        private string TitlePart3 = string.Empty;

        /// <summary>
        /// The chart library's licence key is set before any chart control is created by this
        /// instance.
        /// </summary>
        public ClsHistogramMultiChart()
        {
            // Licenser.LicenseKey is reached through the type name, so it is static. The
            // assignment applies to every chart control in the process and is written again each
            // time an instance is constructed.
            Xceed.Chart.Licenser.LicenseKey = "XCEED-CHART-LICENSE-KEY";
        }

        /// <summary>
        /// Interactive entry point. Outside auto-chart mode it is the same as calling the overload
        /// with no schedule.
        /// </summary>
        public Xceed.Chart.ChartControl[] HistogramMultiChart(DataObject DataObject)
        {
            // In auto-chart mode nothing is drawn here. The class name is recorded on DataObject,
            // and a one-slot empty array is returned so that the scheduled run can call the
            // two-argument overload later.
            if (Global.bAutoChart)
            {
                // The value is the literal class name, so it does not follow a rename of the
                // class.
                DataObject.ChartClsToCall = "ClsHistogramMultiChart";
                // The single slot holds null, so a caller scanning from index 0 finds no chart on
                // this path. Only ChartClsToCall records that a chart is due.
                Xceed.Chart.ChartControl[] objChartControl = new Xceed.Chart.ChartControl[1];
                return objChartControl;
            }
            // Global.bAutoChart was false at the test above, so the later check that reads
            // objSchedule.ImageName is cut short by && and the null schedule is not dereferenced
            // on this path.
            return HistogramMultiChart(DataObject, null);
        }

        /// <summary>
        /// This builds one histogram chart per selected item. Passing null for objSchedule means an
        /// interactive run, which may show message boxes and places charts in tabs. A non-null
        /// schedule means a scheduled run, which shows no message boxes and saves each chart as an
        /// image. The array always has 1001 slots, and the filled slots run in sequence from the
        /// first tab index.
        /// </summary>
        public Xceed.Chart.ChartControl[] HistogramMultiChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // These eight filter strings start empty and are filled only by the tab branches
            // below. Each pass of the item loop copies all eight into a new contract before the
            // current item overrides one of them.
            string strAppName = string.Empty;

            string strServerName = string.Empty;

            string strUserName = string.Empty;

            string strHostName = string.Empty;

            string strAppGroup = string.Empty;

            string strServerGroup = string.Empty;

            string strUserGroup = string.Empty;

            string strHostGroup = string.Empty;

            // TimeFrame must contain a hyphen. Without one, CurrentWeek has a single element and
            // reading index 1 throws before any chart is built.
            string[] CurrentWeek = DataObject.TimeFrame.Split(new char[1] { '-' });

            // Split cuts at every hyphen and only the first two pieces are used. "a-b" gives start
            // "a" and end "b", and "a-b-c" also gives "a" and "b", dropping "c". The loop rebuilds
            // the contract from these same two pieces on each pass, so every item is queried over
            // the same frame.
            SoldeVo.localhost.DataContractFlex objDataContract = new SoldeVo.localhost.DataContractFlex
            {
                StartTimeFrame = CurrentWeek[0].ToString(),
                EndTimeFrame = CurrentWeek[1].ToString()
            };
            // These lists accumulate one entry per chart across runs, so they are created only
            // when missing and never reset here.
            if (DataObject.ArlCreatedDateTime == null)
            {
                DataObject.ArlCreatedDateTime = new ArrayList();
            }

            if (DataObject.ICurrentChartType == null)
            {
                DataObject.ICurrentChartType = new ArrayList();
            }

            // "minutes" is stripped so that the interval compares as a bare number such as "60".
            // The stripped value is also what is sent to the service.
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();

            // Only the two tab names are handled. For any other name, every filter string stays
            // empty, and each item is then sent with only its own selection field set by the
            // switch below.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                // FeatureServer mode carries only feature and server filters. The user and host
                // names and groups stay empty, so those four contract fields are sent empty unless
                // the current item overrides one of them.
                strAppName = DataObject.AppName;
                strServerName = DataObject.ServerName;

                // In this mode the group filters come from the FS-prefixed lists on DataObject
                // rather than from AppGroup and ServerGroup.
                strAppGroup = DataObject.FSFeatureGroupList;
                strServerGroup = DataObject.FSServerGroupList;

                this.appDescName = DataObject.AppNameDesc;
                this.serverDescName = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
                // Group mode fills all eight filters. The feature and server names and
                // descriptions come from the Group-specific properties rather than from AppName,
                // ServerName and their descriptions.
                strAppName = DataObject.FeatureNameGroup;
                strServerName = DataObject.ServerNameGroup;
                strUserName = DataObject.UserName;
                strHostName = DataObject.HostName;

                strAppGroup = DataObject.AppGroup;
                strServerGroup = DataObject.ServerGroup;
                strUserGroup = DataObject.UserGroup;
                strHostGroup = DataObject.HostGroup;

                this.appDescName = DataObject.FeatureNameDescGroup;
                this.serverDescName = DataObject.ServerNameDescGroup;
            }
            // The date bounds and the group name are read once, so every item's contract in this
            // run carries the same values.
            DateTime minDate = DataObject.FromDate;
            DateTime maxDate = DataObject.ToDate;
            // GName both selects the case in GetSelectedItem and is sent unchanged as the
            // contract's GroupName.
            string GName = DataObject.GroupName;

            // GetSelectedItem must run after appDescName and serverDescName are set above, because
            // several title parts are built from them.
            this.GetSelectedItem(GName, DataObject);
            // bNoData flips to true on the first item whose service result is empty and stays true
            // for the rest of the run. Together with strNoDataDescName it drives the single
            // summary message after the loop.
            bool bNoData = false;

            string strNoDataDescName = string.Empty;
            
            // The flag is reset at the start of each run, so a true value afterwards can only come
            // from a declined size prompt in this run. The other early returns, for too many
            // items, a declined tab-count prompt or a failed service call, leave it false.
            DataObject.BReturn = false;

            // The size warning is shown only for interactive runs that have not already been
            // flagged as over ten thousand points. Only the year presets at 6 to 60 minute
            // intervals prompt. Every other combination sets bShow to false and continues without
            // asking.
            if ((objSchedule == null) && (DataObject.BMoreThanTenThousand == false))
            {
                DialogResult result = DialogResult.No;

                // bShow stays true only on the branches that actually showed a box, so the default
                // No in result is never acted on by itself. Every other interval or preset clears
                // bShow.
                bool bShow = true;
                // The interval is compared as exact text after the "minutes" strip, so "60
                // minutes" reaches this branch as "60". A whole year at one point per hour is 365
                // × 24 = 8,760 points, the figure the message rounds.
                if (DataObject.StrInterval == "60")
                {
                    // Preset names are matched exactly and case-sensitively. A custom from-to
                    // range covering a year does not prompt, because only these two preset names
                    // trigger the box.
                    if ((DataObject.StrPresetValue == "This Year") || (DataObject.StrPresetValue == "Previous Year"))
                    {
                        // The box is owned by DataObject.ObjSender and its default is Button1,
                        // which is Yes in a YesNo box, so pressing Enter continues the run.
                        result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button1, false);
                    }
                    else
                    {
                        bShow = false;
                    }
                }
                else if (DataObject.StrInterval == "30")
                {
                    // Half-hour points over 365 days come to 365 × 48 = 17,520, which the text
                    // rounds to nearly 17,500.
                    if ((DataObject.StrPresetValue == "This Year") || (DataObject.StrPresetValue == "Previous Year"))
                    {
                        result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button1, false);
                    }
                    else
                    {
                        bShow = false;
                    }
                }
                else if (DataObject.StrInterval == "20")
                {
                    if ((DataObject.StrPresetValue == "This Year") || (DataObject.StrPresetValue == "Previous Year"))
                    {
                        // At 20 minutes, a 365-day year holds 365 × 72 = 26,280 points, which
                        // matches the text's above 26,000.
                        result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button1, false);
                    }
                    else
                    {
                        bShow = false;
                    }
                }
                else if (DataObject.StrInterval == "10")
                {
                    if ((DataObject.StrPresetValue == "This Year") || (DataObject.StrPresetValue == "Previous Year"))
                    {
                        result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button1, false);
                    }
                    else
                    {
                        bShow = false;
                    }
                }
                else if (DataObject.StrInterval == "6")
                {
                    if ((DataObject.StrPresetValue == "This Year") || (DataObject.StrPresetValue == "Previous Year"))
                    {
                        result = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button1, false);
                    }
                    else
                    {
                        bShow = false;
                    }
                }
                else
                {
                    // An interval outside the five listed, such as "5" or "120", skips the prompt
                    // whatever the preset.
                    bShow = false;
                }

                if (bShow == true)
                {
                    // Anything other than Yes, including closing the box, counts as a cancel.
                    // BReturn is set to true and an empty 1001-slot array is returned, so the
                    // caller can tell a user cancel apart from no data.
                    if (result == DialogResult.Yes)
                    {
                        // Only the accepting path switches to the wait cursor. Runs that never
                        // prompt leave the cursor as it was.
                        Cursor.Current = Cursors.WaitCursor;
                    }
                    else
                    {
                        DataObject.BReturn = true;
                        return new Xceed.Chart.ChartControl[1001];
                    }
                }
            }

            string strCreatedOn = string.Empty;
            string strDateTo = string.Empty;

            // ToShortDateString formats with the current culture, so the title's dates follow the
            // user's regional short date pattern. The same applies to strDateTo below.
            strCreatedOn = DataObject.FromDate.ToShortDateString();

            // Both branches produce the same end date, so the preset list does not change the
            // title.
            if (DataObject.BFromToChecked || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days" || DataObject.StrPresetValue == "Last 24 hours" || DataObject.StrPresetValue == "Last 14 days" || DataObject.StrPresetValue== "Last 21 days" || DataObject.StrPresetValue== "Last 2 month" || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month" || DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month" || DataObject.StrPresetValue == "Last 12 month")
            {
                strDateTo = DataObject.ToDate.ToShortDateString();
            }
            else
            {
                strDateTo = DataObject.ToDate.ToShortDateString();
            }

            // The colour keys are opened once per run. A missing key (null) or a stored value of 0
            // means the default white is used.
            RegistryKey hkMainChartBGBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            RegistryKey hkMainChartBGEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            // The two BG keys colour the back, left and bottom walls, while the two Surroundings
            // keys colour the control's background gradient. Each key supplies one end of its
            // gradient, so either end can fall back to white on its own.
            RegistryKey hkMainChartSurroundingsBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            RegistryKey hkMainChartSurroundingsEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            // dsYear is set to null before each service call and then replaced, first by the
            // service result and then by the histogram set built from it.
            DataSet dsYear = new DataSet();

            // iTab is the slot in objChartControl and also the tab index, while iChartTab only
            // counts passes toward iItemLength. They start equal but drift apart after a skipped
            // item, because only iTab is stepped back.
            int iTab = 0;
            int iChartTab = 0;

            // Without the new-tab option both indexes stay 0, so the run writes its charts from
            // slot 0, and DrillDownInfoList is cleared below.
            if (DataObject.BNewChartinNewtabChecked)
            {
                // When charts are appended as new tabs, both the tab index and the chart index
                // start after the tabs already open, which is ITab minus one.
                iTab = (DataObject.ITab - 1);
                // For example, ITab 4 starts both counters at 3. Three items then give iItemLength
                // 6, and the charts fill slots 3, 4 and 5 when none is skipped.
                iChartTab = DataObject.ITab - 1;
            }

            // iItemLength is an end index, not a count. It adds the offset of existing tabs when
            // new charts go into new tabs. The 1000 check therefore covers existing tabs too, and
            // keeps every index inside the 1001-slot array.
            int iItemLength = this.ItemList.Count + iChartTab;
            // A skipped pass undoes its own increment, so IcheckTabCount equals the number of
            // charts placed so far. It reads 0 only until the first chart of the run is placed,
            // which is when the tab at iTab is removed.
            int IcheckTabCount = 0;
            // The start slot is remembered so that the settings pass after the loop begins where
            // this run's charts begin, not at slot 0.
            int iLastTabIndex = iTab;
            if (!DataObject.BNewChartinNewtabChecked)
            {
                // The drill-down list is only cleared when the charts replace the existing ones.
                // When appending, the entries for earlier tabs must stay at their indexes.
                DataObject.DrillDownInfoList.Clear();
            }

            Xceed.Chart.ChartControl[] objChartControl = new Xceed.Chart.ChartControl[1001];
            // RemoveTabItem receives a fresh array and returns the array this method fills. The
            // result must keep at least 1001 slots for the 1000-item limit to hold.
            objChartControl = new CommonMethosService().RemoveTabItem(objChartControl, DataObject);
            // In auto-chart mode objSchedule must not be null here. A blank image name falls back
            // to a fixed default.
            if (Global.bAutoChart && objSchedule.ImageName.Trim().Equals(string.Empty))
            {
                objSchedule.ImageName = "Histogram Multiple Chart";
            }

            if (iItemLength > 1000)
            {
                if (objSchedule == null)
                {
                    // Scheduled runs skip the box and return the same empty array, so a scheduled
                    // run over the limit produces neither images nor a message.
                    DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1, false);
                }
                // The fresh array replaces the one from RemoveTabItem, so no chart is handed back,
                // and BReturn stays false.
                return new Xceed.Chart.ChartControl[1001];
            }
              
            
            // The confirmation prompt is shown only in interactive mode. Declining returns the
            // still-empty array, and BReturn stays false.
            if (!Global.bAutoChart && iItemLength > 10)
            {
                // The count shown is iItemLength, which includes the offset of existing tabs when
                // appending. With ITab 9 and five items the prompt says 13 tabs, although five
                // charts are requested.
                if (DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, iItemLength.ToString() + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                           MessageBoxDefaultButton.Button1, false) == DialogResult.No)
                {
                    return objChartControl;
                }
            }
            // i indexes ItemList and ItemDescList and advances on every pass, skipped or not,
            // because continue still runs the loop header. So i walks every item, while iTab
            // advances only for charts that are kept.
            int i = 0;
            // Take items A, B and C, where B has no data. A fills slot 0. B starts at slot 1, is
            // skipped and steps iTab back to 0, and the header raises it to 1 again, so C also
            // lands in slot 1, directly after A.
            for (; iChartTab < iItemLength; ++iChartTab, ++iTab, ++i, ++IcheckTabCount)
            {
                // Dock Fill sizes the control to its tab page once it is attached, so the 980 by
                // 304 size is the control's size before it is placed in a tab.
                objChartControl[iTab] = new Xceed.Chart.ChartControl();

                objChartControl[iTab].Size = new Size(980, 304);
                objChartControl[iTab].Dock = DockStyle.Fill;

                objChartControl[iTab].Settings.RenderDevice = RenderDevice.InternalGDI;

                objChartControl[iTab].Background.FillEffect.Color = Color.White;

                // The angle brackets are removed from "<Unassigned>" before the title is built.
                // Otherwise the markup escaping below would show them as literal text.
                if (this.ItemDescList[i].ToString().Contains("<Unassigned>"))
                {
                    // The copy detaches ItemDescList from the DataObject list, so the replacement
                    // does not change the caller's description list, and later items of this run
                    // read the copy. ItemList is not copied, so the value sent to the service
                    // keeps the original text.
                    this.ItemDescList = new ArrayList(this.ItemDescList);
                    this.ItemDescList[i] = this.ItemDescList[i].ToString().Replace("<Unassigned>", "Unassigned");
                }
                // The title parts are fields, so once rewritten they stay rewritten for the
                // remaining items of the run, and later passes find nothing to replace.
                if (TitlePart2.Contains("<Unassigned>"))
                    TitlePart2 = TitlePart2.Replace("<Unassigned>", "Unassigned");
                if (TitlePart3.Contains("<Unassigned>"))
                    TitlePart3 = TitlePart3.Replace("<Unassigned>", "Unassigned");

                // The pieces are joined in a fixed order: prefix, TitlePart1, item description,
                // TitlePart2, TitlePart3, a markup line break, the date range and the WeekDays
                // label. With TitlePart1 "Features: ", item "Alpha", TitlePart2 " - Server: S1"
                // and an empty TitlePart3, the first line reads "Histogram Chart - Features: Alpha
                // - Server: S1;".
                string strTittleChart = "Histogram Chart - " + this.TitlePart1 + this.ItemDescList[i].ToString() + this.TitlePart2 + this.TitlePart3 + ";<br/>Date range: " + strCreatedOn + " to " + strDateTo + "; WeekDays: ";
                // WeekDays is read on each pass but does not change within the run, so every chart
                // of the run shows the same day text.
                string strWeekDays = DataObject.WeekDays;
                // An empty WeekDays string splits into one empty element, so it is the
                // IsNullOrEmpty test below, not the length test, that treats it as the whole week.
                string[] WeekDaysArray = strWeekDays.Split(new char[1] { ',' });

                // strWeekDayNames holds the range text for a whole week and strNames the comma
                // list for chosen days. Only one of them ends up in the title.
                string strWeekDayNames="";
                string strNames = string.Empty;

                // Seven entries, or an empty string, mean the whole week, so a range is shown
                // instead of a list.
                if ((WeekDaysArray.Length == 7) || (string.IsNullOrEmpty(strWeekDays) == true))
                {
                    DateTime dateTime = DateTime.Now;
                    int todayDayOfWeek = (int)dateTime.DayOfWeek;
                    // Adding 6 minus today's DayOfWeek value always lands on a Saturday (DayOfWeek
                    // 6). For example, on a Tuesday (2) this adds 4 days. The range therefore
                    // reads from the culture's first weekday to Saturday.
                    int createweek = 6 - todayDayOfWeek;
                    // DayOfWeek.ToString returns the English enum name. The first day therefore
                    // reads as an English name, even though which day it is comes from the current
                    // culture.
                    strWeekDayNames = (strWeekDayNames + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek.ToString()) + " - ";
                    dateTime = DateTime.Now;
                    dateTime = dateTime.AddDays((double)createweek);
                    strWeekDayNames += dateTime.DayOfWeek.ToString();
                }
                else
                {
                    // The day codes run from 1 for Sunday to 7 for Saturday. Any other token adds
                    // nothing.
                    foreach (string strDay in WeekDaysArray)
                    {
                        // Tokens must match exactly, so " 2" with a leading space adds nothing.
                        // For example, "2,4,6" builds "Monday,Wednesday,Friday,", and the trailing
                        // comma is cut further down.
                        if (strDay.Equals("1"))
                        {
                            strNames = strNames + "Sunday,";
                        }
                        else if (strDay.Equals("2"))
                        {
                            strNames = strNames + "Monday,";
                        }
                        else if (strDay.Equals("3"))
                        {
                            strNames = strNames + "Tuesday,";
                        }
                        else if (strDay.Equals("4"))
                        {
                            strNames = strNames + "Wednesday,";
                        }
                        else if (strDay.Equals("5"))
                        {
                            strNames = strNames + "Thursday,";
                        }
                        else if (strDay.Equals("6"))
                        {
                            strNames = strNames + "Friday,";
                        }
                        else if (strDay.Equals("7"))
                        {
                            strNames = strNames + "Saturday,";
                        }
                    }
                }

                // strNames is only filled when specific days were chosen. Its trailing comma is
                // cut here, and the list then replaces the range text. When every day or no day is
                // selected, strNames stays empty and the range text is kept.
                if (strNames.LastIndexOf(",") > 0)
                {
                    // Remove drops only the last character, so "Monday,Friday," becomes
                    // "Monday,Friday". When the tokens matched no code, strNames and
                    // strWeekDayNames both stay empty. The title then ends "WeekDays: ;", which
                    // the clean-up below turns into "WeekDays:;".
                    strWeekDayNames = strNames.Remove(strNames.Length - 1);
                }

                strTittleChart = strTittleChart + strWeekDayNames+";";

                // The ampersand is escaped first so that the entities added after it are not
                // escaped twice. The line break is restored at the end because the title is markup
                // text and the break must stay live. The earlier replacements remove a space
                // before separators and fold ";;" and ";<" so that an empty title part leaves no
                // stray separator.
                strTittleChart = strTittleChart.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");

                // After the replacements, "...Server: S1;<br/>Date range: D1 to D2; WeekDays:
                // Monday,Friday;" becomes "...Server: S1<br/>Date range: D1 to D2; WeekDays:
                // Monday,Friday;". The ";<" fold drops the semicolon before the break, and the tag
                // is then escaped and restored, while a literal "A & B" in a name turns into "A
                // &amp; B".
                ChartLabel label = objChartControl[iTab].Labels.AddHeader(strTittleChart);

                label.TextProps.HorzAlign = HorzAlign.Center;
                label.TextProps.VertAlign = VertAlign.Center;
                label.TextProps.Backplane.Visible = false;
                label.TextProps.TextType = TextType.Markup;
                label.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);

                // Titles longer than 120 characters get a smaller vertical margin, which leaves
                // more room for the wrapped second line.
                if (label.Text.Length > 120)
                {
                    // label.Text is the escaped string, so each entity and the <br/> tag count
                    // toward the 120-character limit. An ampersand in a name counts as five
                    // characters.
                    label.HorizontalMargin = 10f;
                    label.VerticalMargin = 1f;
                }
                else
                {
                    label.HorizontalMargin = 10f;
                    // Short titles get a vertical margin of 3, and both cases keep the horizontal
                    // margin at 10.
                    label.VerticalMargin = 3f;
                }

                // All axis, wall, series and legend settings below go to the first chart of the
                // new control, reached through Charts[0].
                Xceed.Chart.Core.Chart objChart1 = objChartControl[iTab].Charts[0];

                // The margins that follow are passed in the RectangleF constructor order of x, y,
                // width and height. So 15 plus 70 ends the plot at 85 percent across and 12 plus
                // 70 at 82 percent down, leaving room for the legend on the right and the captions
                // at the bottom.
                objChart1.MarginMode = Xceed.Chart.GraphicsCore.MarginMode.Plot;
                // In plot margin mode these are percentages of the control. The wide right margin
                // leaves room for the legend placed at 91 percent across.
                objChart1.Margins = new RectangleF(15f, 12f, 70f, 70f);

                // The Z axis is hidden so the chart reads as a flat 2D bar chart.
                objChart1.Axis(StandardAxis.Z).Visible = false;


                // Dimension mode spaces bars by index. With AutoLabels off, the axis shows only
                // the labels added per bar in the loop below, one entry per bar in order.
                objChart1.Axis(StandardAxis.X).ScaleMode = AxisScaleMode.Dimension;
                objChart1.Axis(StandardAxis.X).DimensionScale.AutoLabels = false;

                objChart1.Axis(StandardAxis.X).StaggerTexts = false;

                objChart1.Axis(StandardAxis.X).DimensionScale.AutoLabels = false;
                objChart1.Axis(StandardAxis.X).ScaleMode = AxisScaleMode.Dimension;
                objChart1.Axis(StandardAxis.X).DimensionScale.AutoLabels = false;
                objChart1.Axis(StandardAxis.X).Text.Orientation = 45f;
                objChart1.Axis(StandardAxis.X).StaggerTexts = false;
                objChart1.Axis(StandardAxis.X).Text.Font = new Font("Arial", 10f);
                // Axis texts use markup too. The LicNo labels are plain integers, so nothing in
                // them is parsed as a tag.
                objChart1.Axis(StandardAxis.X).Text.TextType = TextType.Markup;
                objChart1.Axis(StandardAxis.X).Text.HorzAlign = HorzAlign.Right;
                objChart1.Axis(StandardAxis.Y).Text.Font = new Font("Arial", 10f);
                objChart1.Axis(StandardAxis.Y).Text.TextType = TextType.Markup;
                // AutoMin is off so the Y axis starts at its fixed minimum rather than at the
                // smallest bar.
                objChart1.Axis(StandardAxis.Y).NumericScale.AutoMin = false;
                // The Y axis is a numeric value axis with plain number formatting. Its maximum and
                // its step are filled in per chart once the histogram's peak is known.
                objChart1.Axis(StandardAxis.Y).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Value;
                objChart1.Axis(StandardAxis.Y).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Number;
                // Step mode draws ticks every CustomStep units. The step is assigned further down,
                // once the peak percentage of this item is known.
                objChart1.Axis(StandardAxis.Y).NumericScale.MajorTickMode = Xceed.Chart.Core.MajorTickModeNumeric.Step;

                objChart1.Axis(StandardAxis.X).OuterTickLine.Width = 1;
                objChart1.Axis(StandardAxis.X).OuterTickLength = 0.3f;
                // Ticks point outward only: the outer length is 0.3 and the inner length is 0.
                objChart1.Axis(StandardAxis.X).InnerTickLength = 0f;

                //Set the back and wall color
                objChartControl[iTab].Background.FillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant3, Color.White, Color.White);

                // The walls get a horizontal gradient here. The registry colours below replace
                // only BeginColor and EndColor, so this style stays, and two equal colours give a
                // flat fill.
                objChart1.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                objChart1.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                objChart1.Wall(ChartWallType.Bottom).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

                // A missing begin key leaves the begin colour white on all three walls. The end
                // key is checked separately, so one end can come from the registry while the other
                // defaults to white.
                if (hkMainChartBGBegin != null)
                {
                    // GetValue returns null when the value name is absent, and
                    // Convert.ToInt32(null) returns 0. A missing value therefore takes the white
                    // path, like a stored 0.
                    int iBackColorFrom = Convert.ToInt32(hkMainChartBGBegin.GetValue("iChartBegin"));
                    if (iBackColorFrom != 0)
                    {
                        // Color.FromArgb(int) reads the stored value as a packed ARGB integer,
                        // including its alpha byte.
                        Color cFrom = Color.FromArgb(iBackColorFrom);
                        objChart1.Wall(ChartWallType.Back).FillEffect.BeginColor = cFrom;
                        objChart1.Wall(ChartWallType.Left).FillEffect.BeginColor = cFrom;
                        objChart1.Wall(ChartWallType.Bottom).FillEffect.BeginColor = cFrom;
                    }
                    else
                    {
                        objChart1.Wall(ChartWallType.Back).FillEffect.BeginColor = System.Drawing.Color.White;
                        objChart1.Wall(ChartWallType.Left).FillEffect.BeginColor = System.Drawing.Color.White;
                        objChart1.Wall(ChartWallType.Bottom).FillEffect.BeginColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    objChart1.Wall(ChartWallType.Back).FillEffect.BeginColor = System.Drawing.Color.White;
                    objChart1.Wall(ChartWallType.Left).FillEffect.BeginColor = System.Drawing.Color.White;
                    objChart1.Wall(ChartWallType.Bottom).FillEffect.BeginColor = System.Drawing.Color.White;
                }

                if (hkMainChartBGEnd != null)
                {
                    int iBackColorTo = Convert.ToInt32(hkMainChartBGEnd.GetValue("iChartEnd"));
                    if (iBackColorTo != 0)
                    {
                        Color cTo = Color.FromArgb(iBackColorTo);
                        objChart1.Wall(ChartWallType.Back).FillEffect.EndColor = cTo;
                        objChart1.Wall(ChartWallType.Left).FillEffect.EndColor = cTo;
                        objChart1.Wall(ChartWallType.Bottom).FillEffect.EndColor = cTo;
                    }
                    else
                    {
                        objChart1.Wall(ChartWallType.Back).FillEffect.EndColor = System.Drawing.Color.White;
                        objChart1.Wall(ChartWallType.Left).FillEffect.EndColor = System.Drawing.Color.White;
                        objChart1.Wall(ChartWallType.Bottom).FillEffect.EndColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    objChart1.Wall(ChartWallType.Back).FillEffect.EndColor = System.Drawing.Color.White;
                    objChart1.Wall(ChartWallType.Left).FillEffect.EndColor = System.Drawing.Color.White;
                    objChart1.Wall(ChartWallType.Bottom).FillEffect.EndColor = System.Drawing.Color.White;
                }

                if (hkMainChartSurroundingsBegin != null)
                {
                    // The surroundings begin value colours the start of the control background
                    // gradient, whose DiagonalUp style was set earlier. A value of 0 or an absent
                    // value keeps white.
                    int iChartSurrEnd = Convert.ToInt32(hkMainChartSurroundingsBegin.GetValue("iChartSurrBegin"));
                    if (iChartSurrEnd != 0)
                    {
                        Color cTop = Color.FromArgb(iChartSurrEnd);
                        objChartControl[iTab].Background.FillEffect.BeginColor = cTop;
                    }
                    else
                    {
                        objChartControl[iTab].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    objChartControl[iTab].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                }

                if (hkMainChartSurroundingsEnd != null)
                {
                    int iChartSurrEnd = Convert.ToInt32(hkMainChartSurroundingsEnd.GetValue("iChartSurrEnd"));
                    if (iChartSurrEnd != 0)
                    {
                        Color cBottom = Color.FromArgb(iChartSurrEnd);
                        objChartControl[iTab].Background.FillEffect.EndColor = cBottom;
                    }
                    else
                    {
                        objChartControl[iTab].Background.FillEffect.EndColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    objChartControl[iTab].Background.FillEffect.EndColor = System.Drawing.Color.White;
                }

                // This caption sits under the X axis, at 50 percent across and 92 percent down,
                // and names the licence-number bins that the bars stand for.
                ChartLabel labelYActiveLicenses = new ChartLabel();
                labelYActiveLicenses.Text = "Licenses No";
                labelYActiveLicenses.HorizontalMargin = 50f;
                labelYActiveLicenses.VerticalMargin = 92f;
                labelYActiveLicenses.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                labelYActiveLicenses.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                labelYActiveLicenses.TextProps.Backplane.Visible = false;
                labelYActiveLicenses.TextProps.Font = new System.Drawing.Font("Arial", 10f);
                labelYActiveLicenses.TextProps.TextType = TextType.Markup;
                // Labels.Add places the caption on this chart control only, so each chart gets its
                // own set of caption labels.
                objChartControl[iTab].Labels.Add(labelYActiveLicenses);

                // Rotated 90 degrees and placed at 10 percent across and mid-height, this caption
                // labels the Y axis, which shows the cumulative percentage from GetDataHistogram.
                ChartLabel labelYActiveLicenses1 = new ChartLabel();
                labelYActiveLicenses1.Text = "Percentage";
                labelYActiveLicenses1.HorizontalMargin = 10f;
                labelYActiveLicenses1.VerticalMargin = 50f;
                labelYActiveLicenses1.TextProps.Orientation = 90f;
                labelYActiveLicenses1.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                labelYActiveLicenses1.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                labelYActiveLicenses1.TextProps.Backplane.Visible = false;
                labelYActiveLicenses1.TextProps.Font = new System.Drawing.Font("Arial", 10f);
                labelYActiveLicenses1.TextProps.TextType = TextType.Markup;
                objChartControl[iTab].Labels.Add(labelYActiveLicenses1);

                // The created-on label is built and stored in ArlCreatedDateTime on every pass,
                // whether or not it is shown. BShowDateTime only decides whether it is added to
                // this chart's labels now.
                ChartLabel labelYActiveLicenses2 = new ChartLabel();

                // DateTime.Now is read per chart, so the charts of one long run can show different
                // creation times.
                labelYActiveLicenses2.Text = "Created On: " + DateTime.Now.ToString();
                labelYActiveLicenses2.HorizontalMargin = 10f;

                labelYActiveLicenses2.VerticalMargin = 94f;
                labelYActiveLicenses2.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                labelYActiveLicenses2.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Bottom;
                labelYActiveLicenses2.TextProps.FillEffect.Color = Color.Black;
                labelYActiveLicenses2.TextProps.Backplane.Visible = false;
                labelYActiveLicenses2.TextProps.Font = new System.Drawing.Font("Arial", 10f);
                labelYActiveLicenses2.TextProps.TextType = TextType.Markup;
                if (DataObject.BShowDateTime == true)
                {
                    objChartControl[iTab].Labels.Add(labelYActiveLicenses2);
                    // The flag is kept as the string "true" or as null, at the slot of this
                    // chart's index iTab, next to the label added just above.
                    DataObject.strCreatedDateTimeInMove[iTab] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[iTab] = null;
                }
                DataObject.ArlCreatedDateTime.Add(labelYActiveLicenses2);
                // One chart-type entry is kept per chart, in step with ArlCreatedDateTime.
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

                // A new contract object is made on every pass. All filter fields are
                // reassigned here first, so the previous item's override from the switch below
                // does not carry over.
                objDataContract = new SoldeVo.localhost.DataContractFlex();
                // The start and end come from the same split as the first contract, so each item
                // is queried over the same time frame.
                objDataContract.StartTimeFrame = CurrentWeek[0].ToString();
                objDataContract.EndTimeFrame = CurrentWeek[1].ToString();
                objDataContract.AppName = strAppName;
                objDataContract.ServerName = strServerName;
                // User and host filters are copied even in FeatureServer mode, where they are
                // empty strings.
                objDataContract.UserName = strUserName;
                objDataContract.HostName = strHostName;

                objDataContract.AppGroup = strAppGroup;
                objDataContract.ServerGroup = strServerGroup;
                objDataContract.UserGroup = strUserGroup;
                objDataContract.HostGroup = strHostGroup;

                // GroupName and SelectedTabName are sent unchanged for every item of the run.
                objDataContract.GroupName = GName;
                objDataContract.SelectedTabName = DataObject.SelectedTabName;

                // MinDate and MaxDate come from FromDate and ToDate as read before the loop.
                // Interval is the number left after "minutes" was stripped, for example "30".
                objDataContract.MinDate = minDate;
                objDataContract.MaxDate = maxDate;
                objDataContract.Interval = DataObject.StrInterval;
                objDataContract.SelectedTabName = DataObject.SelectedTabName;
                // ConcurrentUsage and WeekDays pass straight through. WeekDays keeps its raw
                // comma-separated codes, not the day names built for the title.
                objDataContract.ConcurrentUsage = DataObject.BConcurrentUsage;
                objDataContract.WeekDays = DataObject.WeekDays;

                // Only the field matching ItemName is overwritten with the current item. Every
                // other filter keeps the shared selection, so each tab shows one item against the
                // common filters.
                if (this.ItemName == "Features")
                {
                    // For example, with ItemName "Features", a shared ServerName "S1" and the
                    // current item "F2", the contract carries AppName "F2" and ServerName "S1".
                    // The shared AppName, which may list several features, is replaced entirely by
                    // the single item.
                    objDataContract.AppName = this.ItemList[i].ToString();
                }
                else if (this.ItemName == "Feature Groups")
                {
                    objDataContract.AppGroup = this.ItemList[i].ToString();
                }
                else if (this.ItemName == "Servers")
                {
                    objDataContract.ServerName = this.ItemList[i].ToString();
                }
                else if (this.ItemName == "Server Groups")
                {
                    objDataContract.ServerGroup = this.ItemList[i].ToString();
                }
                else if (this.ItemName == "Users")
                {
                    objDataContract.UserName = this.ItemList[i].ToString();
                }
                else if (this.ItemName == "User Groups")
                {
                    objDataContract.UserGroup = this.ItemList[i].ToString();
                }
                else if (this.ItemName == "Hosts")
                {
                    // Users and Hosts items come from ArlUsers and ArlHosts. Those cases use the
                    // same list for names and descriptions, so the value sent is the text shown on
                    // the tab.
                    objDataContract.HostName = this.ItemList[i].ToString();
                }
                else if (this.ItemName == "Host Groups")
                {
                    objDataContract.HostGroup = this.ItemList[i].ToString();
                }

                // When every selection field is empty there is nothing to query. The item gets no
                // tab and no service call.
                if ((objDataContract.AppName == string.Empty) && (objDataContract.ServerName == string.Empty) && (objDataContract.UserName == string.Empty) && (objDataContract.HostName == string.Empty) && (objDataContract.AppGroup == string.Empty) && (objDataContract.ServerGroup == string.Empty) && (objDataContract.UserGroup == string.Empty) && (objDataContract.HostGroup == string.Empty))
                {
                    // Skipping an item steps iTab and IcheckTabCount back, because the loop header
                    // increments them again. Skipped items therefore leave no null gap in
                    // objChartControl, and the scan at the end, which stops at the first null,
                    // still reaches every later chart.
                    --iTab;
                    --IcheckTabCount;
                    continue;
                }

                dsYear = null;
                
                try
                {
                    
                    // A new service client is created for each item, so each item makes its own
                    // request with its own contract.
                    localhost.MyServiceClient sc = new localhost.MyServiceClient();
                    // Only Tables[0] of the response is read. A response with no tables makes that
                    // index throw, and the catch below then ends the run.
                    dsYear = sc.GetDataForHistogramChart(objDataContract);
                    // An empty first table is treated as no data for this item, and processing
                    // moves on to the next item.
                    if (dsYear.Tables[0].Rows.Count == 0)
                    {
                        bNoData = true;

                        // The first name is quoted alone and later ones are joined with a comma
                        // and two spaces, for example 'A',  'B'.
                        if (strNoDataDescName.ToString() == string.Empty)
                        {
                            strNoDataDescName = "'" + this.ItemDescList[i].ToString() + "'";
                        }
                        else
                        {
                            strNoDataDescName += (",  '" + this.ItemDescList[i].ToString() + "'");
                        }
                   
                        // When there is no data, the same step-back applies as for an empty
                        // selection. The item's description is collected for one summary message
                        // after the loop instead of one message per item.
                        --iTab;
                        --IcheckTabCount;
                        continue;
                    }

                    // From here on dsYear holds the histogram table, not the raw usage rows.
                    dsYear = GetDataHistogram(dsYear.Tables[0], DataObject);

                    // The drill-down entry is inserted at the tab index so that, for each shown
                    // chart, DrillDownInfoList[iTab] lines up with objChartControl[iTab].
                    DataObject.DrillDownInfoList.Insert(iTab, objDataContract);
                }
                catch (Exception ex)
                {
                    // Any failure in the service call or histogram building ends the whole run. A
                    // fresh empty array is returned, so charts already built in earlier passes are
                    // not handed back.
                    CGlobalLogging.Error("Error33", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                    if (objSchedule == null)
                    {
                        // The box shows only the exception message. The source and stack trace go
                        // to the log above.
                        DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender,  ex.Message.ToString(), "FENROTOR FlexReport",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, false);
                    }
                    return new Xceed.Chart.ChartControl[1001];
                }
                
                // Starting at 0 means that a failed Compute leaves the Y maximum at 0 and the step
                // at 1.
                long iActiveLicMax = 0;
                try
                {
                    object Temp;
                    // Each bin counts rows at or above its LicNo, so the first bin, LicNo 1, has
                    // the largest share, and this maximum equals the first row's value. If 180 of
                    // 200 counted samples have UsedLic of 1 or more, it is 90.
                    Temp = dsYear.Tables[0].Compute("max(LicPercentage)", "");
                    
                    if (Temp != System.DBNull.Value)
                    {
                        // The peak percentage is truncated to a whole number by Convert.ToInt64,
                        // so 72.6 becomes 73 by rounding (Convert rounds to nearest). An empty
                        // table gives DBNull, and the maximum then stays 0.
                        iActiveLicMax = Convert.ToInt64(Temp);
                    }
                }
                catch (Exception ex)
                {
                    // A Compute or conversion failure is logged, and the chart is still built with
                    // the maximum left at 0.
                    CGlobalLogging.Error("Error34", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                }
                // The axis maximum is set from the data because AutoMin was switched off above.
                // Without this, the scale would not follow the peak of this item.
                objChart1.Axis(StandardAxis.Y).NumericScale.Max = (Convert.ToDouble(iActiveLicMax));
                if (iActiveLicMax >= 10)
                {
                    // The Y step is a tenth of the peak percentage, rounded, which gives about ten
                    // gridlines. For example, a peak of 73 gives a step of 7. Below 10 the step is
                    // fixed at 1, because a rounded tenth would be 0 and step mode needs a
                    // positive step.
                    objChart1.Axis(StandardAxis.Y).NumericScale.CustomStep = Math.Round((objChart1.Axis(StandardAxis.Y).NumericScale.Max / 10));
                }
                else
                {
                    objChart1.Axis(StandardAxis.Y).NumericScale.CustomStep = 1;
                }

                // Series.Add returns the new series as a general series type. Asking for
                // SeriesType.Bar is what makes the cast to BarSeries hold.
                BarSeries barSeries = (BarSeries)objChart1.Series.Add(SeriesType.Bar);
                // With colour on, bars are dark orange, either as an outline or as a solid fill.
                // With colour off, they are black outline or solid black.
                if (DataObject.BColorOn == true)
                {
                    if (DataObject.BFillEffectChecked == false)
                    {
                        barSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                        barSeries.BarFillEffect.SetSolidColor(Color.White);
                        barSeries.BarBorder.Color = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        // With fill and colour both on, bars are solid dark orange with a black
                        // border, so the border colour differs from the fill.
                        barSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrange);
                        barSeries.BarFillEffect.SetSolidColor(Color.DarkOrange);
                        barSeries.BarBorder.Color = System.Drawing.Color.Black;
                    }
                }
                else if (DataObject.BColorOn == false)
                {
                    if (DataObject.BFillEffectChecked == false)
                    {
                        barSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                        barSeries.BarFillEffect.SetSolidColor(Color.White);
                        barSeries.BarBorder.Color = System.Drawing.Color.Black;
                    }
                    else
                    {
                        barSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        barSeries.BarFillEffect.SetSolidColor(Color.Black);
                        barSeries.BarBorder.Color = System.Drawing.Color.Black;
                    }
                }

                // Fill and border are both set on the default appearance and on the bar fill, and
                // both get the same transparency, so the two always agree.
                barSeries.Appearance.DefaultFillEffect.SetTransparencyPercent(50);
                barSeries.BarFillEffect.SetTransparencyPercent(50);

                // Per-bar value labels are off, so each bar's value appears only in its legend
                // entry, built in the loop below.
                barSeries.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                // The series name is fixed, so every chart's series carries the same name whatever
                // its item.
                barSeries.Name = "Histogram Chart";
                barSeries.Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.SeriesName;
                barSeries.Legend.Format = "<value> <label>%";

                Xceed.Chart.Core.Legend legend = objChartControl[iTab].Legends[0];
                // The legend is filled by hand in the bar loop below, one item per bar in bar
                // order.
                legend.Mode = Xceed.Chart.Core.LegendMode.Series;

                // The legend array is sized from the row count before duplicates are removed, so
                // it is never smaller than the number of rows drawn.
                Xceed.Chart.Core.LegendDataItem[] legendItems = new Xceed.Chart.Core.LegendDataItem[dsYear.Tables[0].Rows.Count];

                int iLabel = 0;

                // Integer division gives one axis label per iLabel bars, which keeps the label
                // count to about 15. For example, 45 rows give iLabel 3, so bars 0, 3, 6 … are
                // labelled. Fewer than 15 rows give 0, which is raised to 1 below so every bar is
                // labelled and the modulo never divides by zero.
                iLabel = Convert.ToInt32(dsYear.Tables[0].Rows.Count / 15);

                // The export table is kept per tab index and named after the item. It is stored
                // before duplicates are removed, so the export keeps every histogram row.
                Global.dtExportData[iTab] = new DataTable();
                // The slot receives the same table object that dsYear held, not a copy, and it is
                // indexed by iTab like the chart.
                Global.dtExportData[iTab] = dsYear.Tables[0];
                // Naming the table after the item description gives, for example, "Alpha" for the
                // item Alpha. A description containing "<Unassigned>" was already rewritten to
                // "Unassigned" above.
                Global.dtExportData[iTab].TableName = this.ItemDescList[i].ToString();
                if (iLabel <= 0)
                {
                    iLabel = 1;
                }

                DataTable dtActiveLicenses = new DataTable();
                // Duplicates are removed only from the table that feeds the bars and the legend.
                dtActiveLicenses = clsErrorLog.RemoveDuplicate(dsYear.Tables[0]);
                // Removing the old table before adding the new one keeps the de-duplicated table
                // at index 0, which the bar loop reads. The removed table stays reachable through
                // the export slot.
                dsYear.Tables.RemoveAt(0);
                dsYear.Tables.Add(dtActiveLicenses);
             
                // Bars, axis labels and legend items are added together in one pass, so bar j,
                // axis label j and legend item j describe the same row.
                for (int j = 0; j < dsYear.Tables[0].Rows.Count; ++j)
                {
                    // LicPercentage is turned into text and parsed back with the current culture
                    // both ways, so a value such as 12.5 reaches the series as 12.5.
                    barSeries.Add(Convert.ToDouble(dsYear.Tables[0].Rows[j]["LicPercentage"].ToString()));

                    // (j + iLabel) % iLabel equals j % iLabel, so this labels every iLabel-th bar
                    // starting at the first. Unlabelled bars still get an empty label so the label
                    // positions stay aligned with the bar indexes.
                    if ((j + iLabel) % iLabel == 0)
                    {
                        // With iLabel 3, rows 0, 3, 6 and so on show their LicNo, for example 1, 7
                        // and 13 when the bin step is 2. The rows in between get blank labels.
                        objChart1.Axis(StandardAxis.X).Labels.Add((dsYear.Tables[0].Rows[j]["LicNo"].ToString()));
                    }
                    else
                    {
                        objChart1.Axis(StandardAxis.X).Labels.Add(("").ToString());
                    }

                    // The legend text reads as licence number, then percentage, for example "5 -
                    // 12.5%".
                    object seriesName = ((dsYear.Tables[0].Rows[j]["LicNo"]) != null ? dsYear.Tables[0].Rows[j]["LicNo"].ToString() : "") + " - " + ((dsYear.Tables[0].Rows[j]["LicPercentage"]) != null ? dsYear.Tables[0].Rows[j]["LicPercentage"].ToString() : "") + "%";
                    legendItems[j] = new Xceed.Chart.Core.LegendDataItem();
                    legendItems[j].Text = seriesName.ToString();
                    // Legend marks copy the bar's fill and border, so they follow the colour and
                    // fill options chosen above.
                    legendItems[j].MarkFillEffect.Color = barSeries.BarFillEffect.Color;
                    legendItems[j].MarkLineProps.Color = barSeries.BarBorder.Color;
                    legend.Data.Items.Add(legendItems[j]);
                }

                // A scheduled run, or a run with no tab control, skips tab handling entirely. The
                // chart then exists only in the array and, when scheduled, in the saved image.
                if ((objSchedule == null)&&(DataObject.tabControl!= null))
                {

                    // On the first chart of a run (IcheckTabCount 0) the tab already sitting at
                    // iTab is removed before a new one is created. The new chart then takes that
                    // tab's place.
                    if (IcheckTabCount <= 0)
                    {
                        // For example, when appending with ITab 4, the first chart of the run
                        // removes the tab at index 3 and creates its own tab, while later charts
                        // only create tabs.
                        DataObject.tabControl.Tabs.RemoveAt(iTab);
                    }

                    // CreateTab takes the item description as its caption, so the tab reads, for
                    // example, "Alpha" rather than the raw item value.
                    DataObject.tabControl.CreateTab(this.ItemDescList[i].ToString());
                    DevComponents.DotNetBar.TabItem TabLeft12 = new DevComponents.DotNetBar.TabItem();
                    TabLeft12.Name = this.ItemList[i].ToString();
                    TabLeft12.Text = iTab.ToString();
                    // This assumes CreateTab appended the new tab at position iTab, so that the
                    // tab index and the array index stay equal. TabLeft12 is never added to the
                    // tab control.
                    DataObject.tabControl.Tabs[iTab].ImageIndex = 0;
                    // The chart control goes onto the new tab's attached page, where Dock Fill
                    // sizes it to the page.
                    DataObject.tabControl.Tabs[iTab].AttachedControl.Controls.Add(objChartControl[iTab]);

                }
                // The legend margins are percentages. They place it in the right-hand area kept
                // free by the plot margins above.
                legend.HorizontalMargin = 91;
                legend.VerticalMargin = 15;
                legend.Data.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Markup;
                // The cell height is reduced because a histogram can have up to a hundred legend
                // rows.
                legend.Data.InflateCellHeight = -2;

                // The title and axis colour keys are read for every chart, so a change between
                // charts in the same run takes effect.
                RegistryKey hkTitleColorOption = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                RegistryKey hkAxisColorOption = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");

                if (hkTitleColorOption != null)
                {
                    // A missing value name reads as null and converts to 0, so it takes the
                    // default branch like an explicit 0.
                    int iTitleColorOption = Convert.ToInt32(hkTitleColorOption.GetValue("iTitleColor"));
                    // A stored value of 0 means unset. The title then keeps the default blue-grey,
                    // the same colour set when the label was created.
                    if (iTitleColorOption != 0)
                    {
                        label.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(iTitleColorOption);
                    }
                    else
                    {
                        label.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);
                    }
                }
                else
                {
                    label.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);
                }

                if (hkAxisColorOption != null)
                {
                    // One axis colour covers the three side labels, both axis texts and the legend
                    // text, so they stay consistent.
                    int iAxisColorOption = Convert.ToInt32(hkAxisColorOption.GetValue("iAxisColor"));
                    // A non-zero value is a packed ARGB integer. A stored 0, like a missing key,
                    // sets all six texts to black.
                    if (iAxisColorOption != 0)
                    {
                        labelYActiveLicenses.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(iAxisColorOption);
                        labelYActiveLicenses1.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(iAxisColorOption);
                        labelYActiveLicenses2.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(iAxisColorOption);
                        objChart1.Axis(StandardAxis.X).Text.FillEffect.Color = System.Drawing.Color.FromArgb(iAxisColorOption);
                        objChart1.Axis(StandardAxis.Y).Text.FillEffect.Color = System.Drawing.Color.FromArgb(iAxisColorOption);

                        legend.Data.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(iAxisColorOption);
                    }
                    else
                    {
                        labelYActiveLicenses.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        labelYActiveLicenses1.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        labelYActiveLicenses2.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        objChart1.Axis(StandardAxis.X).Text.FillEffect.Color = System.Drawing.Color.Black;
                        objChart1.Axis(StandardAxis.Y).Text.FillEffect.Color = System.Drawing.Color.Black;
                        legend.Data.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    labelYActiveLicenses.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    labelYActiveLicenses1.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    labelYActiveLicenses2.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    objChart1.Axis(StandardAxis.X).Text.FillEffect.Color = System.Drawing.Color.Black;
                    objChart1.Axis(StandardAxis.Y).Text.FillEffect.Color = System.Drawing.Color.Black;
                    legend.Data.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                }

                // These flags are set on every successful chart, so they end true and false even
                // if later items are skipped.
                DataObject.BSuccess = true;
                // Nothing in this method sets BSuccess back to false, so when every item is
                // skipped, these flags keep whatever values the caller left.
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;


                // Scheduled runs save each chart as soon as it is finished, applying the settings
                // first so that the saved image matches what the tab would show.
                if (objSchedule != null)
                {
                    if (objChartControl[iTab] != null)
                    {
                        // ApplySeeting receives the chart and its result is stored back into slot
                        // 0, so what it returns is the chart that gets saved.
                        objChartControl[iTab].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, objChartControl[iTab].Charts[0]);
                    }
                    // SaveImage is called once per kept chart with the schedule whose ImageName
                    // was defaulted before the loop, so a run with five kept charts calls it five
                    // times.
                    new CommonMethosService().SaveImage(objChartControl[iTab], DataObject, objSchedule);
                }
            }

            // The no-data message is shown once, after all items, and only in interactive runs.
            if (objSchedule == null)
            {
                if (bNoData == true)
                {
                        // With two empty items the text reads "There is no data available based on
                        // these  'A',  'B'", listing every empty item of the run in order.
                        DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + strNoDataDescName.ToString() + string.Empty, "FENROTOR FlexReport",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1, false);
                }
            }

            // This walks from the first tab of this run until the first empty slot. It relies on
            // the loop above leaving no null gaps between the charts it created.
            for (int k = iLastTabIndex; k < objChartControl.Length; ++k)
            {
                // The scan starts at iLastTabIndex and stops at the first null slot. Slots before
                // iLastTabIndex, which belong to earlier tabs when appending, are not touched.
                if (objChartControl[k] == null)
                {
                    break;
                }

                // Settings are applied to every chart of this run. In scheduled mode this repeats
                // the per-chart call made before each image was saved.
                objChartControl[k].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, objChartControl[k].Charts[0]);
            }
            // Callers find the charts of this run from the starting tab index up to the first null
            // slot.
            return objChartControl;
        }

        /// <summary>
        /// This chooses which selected list becomes one tab per item, and builds the title parts
        /// that describe the other fixed filters. The title parts are cleared first. ItemList,
        /// ItemDescList and ItemName are not cleared, so an unmatched name, or a case where no
        /// branch fires, leaves the previous run's lists in place.
        /// </summary>
        private void GetSelectedItem(string strName, DataObject DataObject)
        {
            // Clearing the parts first means that a case setting only TitlePart2 leaves TitlePart3
            // empty, rather than holding the previous run's text.
            this.TitlePart1 = string.Empty;
            this.TitlePart2 = string.Empty;
            this.TitlePart3 = string.Empty;

            // In the two-list cases, the first list wins when it has more than one entry or at
            // least as many entries as the second. Otherwise the second list is used only if it is
            // non-empty. For example, one feature and three user groups give three user-group
            // tabs.
            switch (strName)
            {
                // In this case and in each other two-list case, some branch assigns the lists. The
                // first test fails only when the first list has at most one entry and fewer
                // entries than the second, which makes the second list non-empty. With both lists
                // empty, the first test passes on 0 >= 0, so ItemList is empty and the loop builds
                // no charts.
                case "Features - User Groups":
                    // A single feature with no user groups still gives one feature tab, because 1
                    // >= 0.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        // ItemList is the caller's AppNameList itself, not a copy, so changes to
                        // that list on DataObject are seen through this field.
                        this.ItemList = DataObject.AppNameList;
                        this.ItemDescList = DataObject.AppNameDescList;
                        this.ItemName = "Features";

                        this.TitlePart1 = "Features: ";
                        // A comma in the title text is taken to mean several names, which selects
                        // the plural label.
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            // An empty UserGroupTitle has no comma, so it yields " - User Group:
                            // ". The title clean-up later turns "User Group: ;<br/>" into "User
                            // Group:<br/>".
                            this.TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            // A title such as "G1, G2" contains a comma and gives " - User Groups:
                            // G1, G2".
                            this.TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.UserGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.UserGroupList;
                            // Group lists serve as their own descriptions, so tab names and title
                            // text show the raw group names.
                            this.ItemDescList = DataObject.UserGroupList;
                            this.ItemName = "User Groups";

                            this.TitlePart1 = "User Groups: ";
                            // appDescName comes from AppNameDesc or FeatureNameDescGroup, set by
                            // the main overload before this call. With "F1, F2" the part reads " -
                            // Features: F1, F2".
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            return;
                        }
                    break;

                // For example, two features and five host groups give two feature tabs, since a
                // count above one wins. One feature and five host groups give five host-group
                // tabs, titled with the feature description.
                case "Features - Host Groups":
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        this.ItemList = DataObject.AppNameList;
                        this.ItemDescList = DataObject.AppNameDescList;
                        this.ItemName = "Features";

                        this.TitlePart1 = "Features: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.HostGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.HostGroupList;
                            this.ItemDescList = DataObject.HostGroupList;
                            this.ItemName = "Host Groups";

                            this.TitlePart1 = "Host Groups: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            return;
                        }
                    break;

                // The case name lists servers first, but features are tested first. With three
                // servers and one feature, 1 >= 3 fails, so the servers lead, and each tab gets
                // the feature description as TitlePart2.
                case "Servers - Features":
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerNameList.Count)
                    {
                        this.ItemList = DataObject.AppNameList;
                        this.ItemDescList = DataObject.AppNameDescList;
                        this.ItemName = "Features";

                        this.TitlePart1 = "Features: ";
                        // Here serverDescName, not a DataObject title property, supplies the
                        // server text. It holds ServerNameDesc or ServerNameDescGroup, depending
                        // on the tab mode.
                        if (this.serverDescName.ToString().IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                        }
                        else
                        {
                            this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                        }
                        return;
                    }
                    else
                        if (DataObject.ServerNameList.Count > 0)
                        {
                            // Servers take their descriptions from ServerNameDescList, so ItemList
                            // and ItemDescList are different lists and must line up index by
                            // index.
                            this.ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";

                            this.TitlePart1 = "Servers: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }

                            return;
                        }
                    break;

                // One feature and one server group tie at 1 >= 1, so features lead with one tab.
                // One feature and two server groups give two server-group tabs.
                case "Server Groups - Features":
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count)
                    {
                        this.ItemList = DataObject.AppNameList;
                        this.ItemDescList = DataObject.AppNameDescList;
                        this.ItemName = "Features";

                        this.TitlePart1 = "Features: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";

                            this.TitlePart1 = "Server Groups: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            return;
                        }
                    break;

                // For example, one feature, one server and three user groups pass the outer test
                // on the tie, fail the inner 1 >= 3, and give three user-group tabs. With no
                // features and two servers, the outer test fails because the feature count is 0,
                // and the two servers lead because their count is above one.
                case "Servers - Features - User Groups":
                    // In the three-list cases, features lead when there is more than one feature,
                    // or when the counts tie and both lists are non-empty. The inner test then
                    // picks between features and the third list.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // The inner test repeats the two-list rule between features and user
                        // groups. The server list is not consulted again here.
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                        {
                            this.ItemList = DataObject.AppNameList;
                            this.ItemDescList = DataObject.AppNameDescList;
                            this.ItemName = "Features";

                            this.TitlePart1 = "Features: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            // TitlePart3 is filled only on the three-list paths. Here it names the
                            // user groups, while TitlePart2 names the servers.
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                            return;
                        }
                        else
                            if (DataObject.UserGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.UserGroupList;
                                this.ItemDescList = DataObject.UserGroupList;
                                this.ItemName = "User Groups";

                                this.TitlePart1 = "User Groups: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    }
                    else
                        if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count)
                        {
                            // This path is reached when features do not lead. Servers win if there
                            // is more than one server or at least as many servers as user groups.
                            // With no features, no servers and no user groups, 0 >= 0 selects the
                            // empty server list and no charts are built.
                            this.ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";

                            this.TitlePart1 = "Servers: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }

                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                            return;
                        }
                        else
                            if (DataObject.UserGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.UserGroupList;
                                this.ItemDescList = DataObject.UserGroupList;
                                this.ItemName = "User Groups";

                                this.TitlePart1 = "User Groups: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    break;

                // This case has the same decision shape as the user-group triple, with host groups
                // in third place. One feature, one server and no host groups give one feature tab
                // on 1 >= 0.
                case "Servers - Features - Host Groups":
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                        {
                            this.ItemList = DataObject.AppNameList;
                            this.ItemDescList = DataObject.AppNameDescList;
                            this.ItemName = "Features";

                            this.TitlePart1 = "Features: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                            return;
                        }
                        else
                            if (DataObject.HostGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.HostGroupList;
                                this.ItemDescList = DataObject.HostGroupList;
                                this.ItemName = "Host Groups";

                                this.TitlePart1 = "Host Groups: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    }
                    else
                        if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                        {
                            this.ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";

                            this.TitlePart1 = "Servers: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }

                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                            return;
                        }
                        else
                            if (DataObject.HostGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.HostGroupList;
                                this.ItemDescList = DataObject.HostGroupList;
                                this.ItemName = "Host Groups";

                                this.TitlePart1 = "Host Groups: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    break;

                // Two feature groups and three user groups give two feature-group tabs, because a
                // count above one wins before the counts are compared. One feature group and three
                // user groups give three user-group tabs.
                case "Feature Groups - User Groups":
                    // This test compares AppGroupList against the user groups, so the
                    // feature-group count decides whether feature groups lead.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Feature-group lists serve as both names and descriptions, and the
                        // override in the loop writes the current entry into the contract's
                        // AppGroup.
                        this.ItemList = DataObject.AppGroupList;
                        this.ItemDescList = DataObject.AppGroupList;
                        this.ItemName = "Feature Groups";

                        this.TitlePart1 = "Feature Groups: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }

                        return;
                    }
                    else
                        if (DataObject.UserGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.UserGroupList;
                            this.ItemDescList = DataObject.UserGroupList;
                            this.ItemName = "User Groups";

                            this.TitlePart1 = "User Groups: ";
                            // With user groups leading, the feature-group text comes from
                            // DataObject.AppGroupTitle rather than from a description field.
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            return;
                        }
                    break;

                // Zero feature groups and zero host groups pass 0 >= 0, so the empty feature-group
                // list is chosen and no tabs are built.
                case "Feature Groups - Host Groups":
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        this.ItemList = DataObject.AppGroupList;
                        this.ItemDescList = DataObject.AppGroupList;
                        this.ItemName = "Feature Groups";

                        this.TitlePart1 = "Feature Groups: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }

                        return;
                    }
                    else
                        if (DataObject.HostGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.HostGroupList;
                            this.ItemDescList = DataObject.HostGroupList;
                            this.ItemName = "Host Groups";

                            this.TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            return;
                        }
                    break;

                // Servers lead only when there is at most one feature group and more servers than
                // feature groups, for example one feature group and four servers.
                case "Servers - Feature Groups":
                    // This test uses the feature-group count, as the tabs come from
                    // AppGroupList.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count)
                    {
                        this.ItemList = DataObject.AppGroupList;
                        this.ItemDescList = DataObject.AppGroupList;
                        this.ItemName = "Feature Groups";

                        this.TitlePart1 = "Feature Groups: ";
                        if (this.serverDescName.ToString().IndexOf(",") == -1)
                        {

                            this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                        }
                        else
                        {

                            this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                        }
                        return;
                    }
                    else
                        if (DataObject.ServerNameList.Count > 0)
                        {
                            // The server description list is used for titles, because the server
                            // list holds the raw names.
                            ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";

                            this.TitlePart1 = "Servers: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            return;
                        }
                    break;

                // With three feature groups and one server group, the feature groups lead with
                // three tabs, and TitlePart2 reads " - Server Group: " followed by
                // ServerGroupTitle.
                case "Server Groups - Feature Groups":
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count)
                    {
                        this.ItemList = DataObject.AppGroupList;
                        this.ItemDescList = DataObject.AppGroupList;
                        this.ItemName = "Feature Groups";

                        this.TitlePart1 = "Feature Groups: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }

                        return;
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";

                            this.TitlePart1 = "Server Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }

                            return;
                        }
                    break;

                // In this all-group triple, two feature groups lead whatever the other counts. One
                // feature group and one server group tie, after which the inner test weighs
                // feature groups against user groups.
                case "Server Groups - Feature Groups - User Groups":
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // For one feature group and two user groups this test fails on 1 >= 2, so
                        // the user groups lead, and both other filters go into TitlePart2 and
                        // TitlePart3.
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                        {
                            this.ItemList = DataObject.AppGroupList;
                            this.ItemDescList = DataObject.AppGroupList;
                            this.ItemName = "Feature Groups";

                            this.TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.UserGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.UserGroupList;
                                this.ItemDescList = DataObject.UserGroupList;
                                this.ItemName = "User Groups";

                                this.TitlePart1 = "User Groups: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                        {
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";

                            this.TitlePart1 = "Server Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.UserGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.UserGroupList;
                                this.ItemDescList = DataObject.UserGroupList;
                                this.ItemName = "User Groups";

                                this.TitlePart1 = "User Groups: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    break;

                // A zero feature-group count fails the outer test even when the server-group list
                // is empty too. The else path then weighs server groups against host groups, and
                // picks server groups on 0 >= 0 when both are empty.
                case "Server Groups - Feature Groups - Host Groups":
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                        {
                            this.ItemList = DataObject.AppGroupList;
                            this.ItemDescList = DataObject.AppGroupList;
                            this.ItemName = "Feature Groups";

                            this.TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.HostGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.HostGroupList;
                                this.ItemDescList = DataObject.HostGroupList;
                                this.ItemName = "Host Groups";

                                this.TitlePart1 = "Host Groups: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                        {
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";

                            this.TitlePart1 = "Server Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.HostGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.HostGroupList;
                                this.ItemDescList = DataObject.HostGroupList;
                                this.ItemName = "Host Groups";

                                this.TitlePart1 = "Host Groups: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    break;

                // Two servers and no user groups give two server tabs. One server and two user
                // groups give two user-group tabs, whose TitlePart2 names the server from
                // serverDescName.
                case "Servers - User Groups":
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        this.ItemList = DataObject.ServerNameList;
                        this.ItemDescList = DataObject.ServerNameDescList;
                        this.ItemName = "Servers";

                        this.TitlePart1 = "Servers: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }

                        return;
                    }
                    else
                        if (DataObject.UserGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.UserGroupList;
                            this.ItemDescList = DataObject.UserGroupList;
                            this.ItemName = "User Groups";

                            this.TitlePart1 = "User Groups: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            return;
                        }
                    break;

                // No host groups and one server pass 1 >= 0, so a single server tab is built, and
                // its TitlePart2 comes from HostGroupTitle.
                case "Servers - Host Groups":
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        this.ItemList = DataObject.ServerNameList;
                        this.ItemDescList = DataObject.ServerNameDescList;
                        this.ItemName = "Servers";
                        this.TitlePart1 = "Servers: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {

                            this.TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.HostGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.HostGroupList;
                            this.ItemDescList = DataObject.HostGroupList;
                            this.ItemName = "Host Groups";

                            this.TitlePart1 = "Host Groups: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            return;
                        }
                    break;

                // Server groups and user groups both come from plain group lists, so in either
                // branch the tab captions are the raw group names.
                case "Server Groups - User Groups":
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        this.ItemList = DataObject.ServerGroupList;
                        this.ItemDescList = DataObject.ServerGroupList;
                        this.ItemName = "Server Groups";

                        this.TitlePart1 = "Server Groups: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.UserGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.UserGroupList;
                            this.ItemDescList = DataObject.UserGroupList;
                            this.ItemName = "User Groups";

                            this.TitlePart1 = "User Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            return;
                        }
                    break;

                // For example, one server group and three host groups fail 1 >= 3, so three
                // host-group tabs are built, each titled with ServerGroupTitle.
                case "Server Groups - Host Groups":
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        this.ItemList = DataObject.ServerGroupList;
                        this.ItemDescList = DataObject.ServerGroupList;
                        this.ItemName = "Server Groups";

                        this.TitlePart1 = "Server Groups: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.HostGroupList.Count > 0)
                        {
                            this.ItemList = DataObject.HostGroupList;
                            this.ItemDescList = DataObject.HostGroupList;
                            this.ItemName = "Host Groups";

                            this.TitlePart1 = "Host Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            return;
                        }
                    break;

                // Users come from ArlUsers, and the user title text comes from UserNameTitle. One
                // feature and four users give four user tabs, each with the feature description in
                // TitlePart2.
                case "Features - Users":
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        this.ItemList = DataObject.AppNameList;
                        this.ItemDescList = DataObject.AppNameDescList;
                        this.ItemName = "Features";

                        this.TitlePart1 = "Features: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }

                        return;
                    }
                    else
                        if (DataObject.ArlUsers.Count > 0)
                        {
                            this.ItemList = DataObject.ArlUsers;
                            this.ItemDescList = DataObject.ArlUsers;
                            this.ItemName = "Users";

                            this.TitlePart1 = "Users: ";

                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            return;
                        }
                    break;

                // Users replace user groups in this triple. With three features the inner test
                // passes on the count alone, and each feature tab names the servers and
                // UserNameTitle.
                case "Servers - Features - Users":
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                        {
                            this.ItemList = DataObject.AppNameList;
                            this.ItemDescList = DataObject.AppNameDescList;
                            this.ItemName = "Features";

                            this.TitlePart1 = "Features: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlUsers.Count > 0)
                            {
                                this.ItemList = DataObject.ArlUsers;
                                this.ItemDescList = DataObject.ArlUsers;
                                this.ItemName = "Users";

                                this.TitlePart1 = "Users: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    }
                    else
                        if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                        {
                            this.ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";

                            this.TitlePart1 = "Servers: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                            return;
                        }
                        else
                            if (DataObject.ArlUsers.Count > 0)
                            {
                                this.ItemList = DataObject.ArlUsers;
                                this.ItemDescList = DataObject.ArlUsers;
                                this.ItemName = "Users";

                                this.TitlePart1 = "Users: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    break;

                // The outer test here compares features against server groups. One feature and one
                // server group tie, and then one feature against two users gives two user tabs.
                case "Server Groups - Features - Users":
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                        {
                            this.ItemList = DataObject.AppNameList;
                            this.ItemDescList = DataObject.AppNameDescList;
                            this.ItemName = "Features";

                            this.TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlUsers.Count > 0)
                            {
                                this.ItemList = DataObject.ArlUsers;
                                this.ItemDescList = DataObject.ArlUsers;
                                this.ItemName = "Users";

                                this.TitlePart1 = "Users: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                        {
                            // In the else path, server groups lead when there is more than one or
                            // at least as many as there are users. The feature description then
                            // fills TitlePart2.
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";

                            this.TitlePart1 = "Server Groups: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlUsers.Count > 0)
                            {
                                this.ItemList = DataObject.ArlUsers;
                                this.ItemDescList = DataObject.ArlUsers;
                                this.ItemName = "Users";

                                this.TitlePart1 = "Users: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    break;

                // One feature group and two users give two user tabs titled with AppGroupTitle.
                // Two feature groups give two feature-group tabs, whatever the user count.
                case "Feature Groups - Users":
                    // As with the other feature-group pairs, the feature-group count is compared
                    // here.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        this.ItemList = DataObject.AppGroupList;
                        this.ItemDescList = DataObject.AppGroupList;
                        this.ItemName = "Feature Groups";

                        this.TitlePart1 = "Feature Groups: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.ArlUsers.Count > 0)
                        {
                            this.ItemList = DataObject.ArlUsers;
                            this.ItemDescList = DataObject.ArlUsers;
                            this.ItemName = "Users";

                            this.TitlePart1 = "Users: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            return;
                        }
                    break;

                // The outer test compares feature groups against servers, and a tie needs both
                // counts above zero. So one feature group with no servers fails it, and the else
                // path compares servers with users.
                case "Servers - Feature Groups - Users":
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                        {
                            this.ItemList = DataObject.AppGroupList;
                            this.ItemDescList = DataObject.AppGroupList;
                            this.ItemName = "Feature Groups";

                            this.TitlePart1 = "Feature Groups: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlUsers.Count > 0)
                            {
                                this.ItemList = DataObject.ArlUsers;
                                this.ItemDescList = DataObject.ArlUsers;
                                this.ItemName = "Users";

                                this.TitlePart1 = "Users: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    }
                    else
                        if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                        {
                            this.ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";

                            this.TitlePart1 = "Servers: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                            return;
                        }
                        else
                            if (DataObject.ArlUsers.Count > 0)
                            {
                                this.ItemList = DataObject.ArlUsers;
                                this.ItemDescList = DataObject.ArlUsers;
                                this.ItemName = "Users";

                                this.TitlePart1 = "Users: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    break;

                // With feature groups, server groups and users, three users with one feature group
                // and one server group give three user tabs, with both group titles in the title
                // parts.
                case "Server Groups - Feature Groups - Users":
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                        {
                            this.ItemList = DataObject.AppGroupList;
                            this.ItemDescList = DataObject.AppGroupList;
                            this.ItemName = "Feature Groups";

                            this.TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlUsers.Count > 0)
                            {
                                this.ItemList = DataObject.ArlUsers;
                                this.ItemDescList = DataObject.ArlUsers;
                                this.ItemName = "Users";

                                this.TitlePart1 = "Users: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                        {
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";

                            this.TitlePart1 = "Server Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlUsers.Count > 0)
                            {
                                this.ItemList = DataObject.ArlUsers;
                                this.ItemDescList = DataObject.ArlUsers;
                                this.ItemName = "Users";

                                this.TitlePart1 = "Users: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    break;

                // For servers and users, equal counts favour servers. One server and one user give
                // a single server tab with UserNameTitle in TitlePart2.
                case "Servers - Users":
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        this.ItemList = DataObject.ServerNameList;
                        this.ItemDescList = DataObject.ServerNameDescList;
                        this.ItemName = "Servers";

                        this.TitlePart1 = "Servers: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.ArlUsers.Count > 0)
                        {
                            this.ItemList = DataObject.ArlUsers;
                            this.ItemDescList = DataObject.ArlUsers;
                            this.ItemName = "Users";

                            this.TitlePart1 = "Users: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            return;
                        }
                    break;

                // Two server groups and five users give two server-group tabs, since a count above
                // one is enough.
                case "Server Groups - Users":
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        this.ItemList = DataObject.ServerGroupList;
                        this.ItemDescList = DataObject.ServerGroupList;
                        this.ItemName = "Server Groups";
                        this.TitlePart1 = "Server Groups: ";

                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.ArlUsers.Count > 0)
                        {
                            this.ItemList = DataObject.ArlUsers;
                            this.ItemDescList = DataObject.ArlUsers;
                            this.ItemName = "Users";

                            this.TitlePart1 = "Users: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            return;
                        }
                    break;

                // Hosts come from ArlHosts, and the host text comes from HostNameTitle. One
                // feature and three hosts give three host tabs, each titled with the feature
                // description.
                case "Features - Hosts":
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        this.ItemList = DataObject.AppNameList;
                        this.ItemDescList = DataObject.AppNameDescList;
                        this.ItemName = "Features";

                        this.TitlePart1 = "Features: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }

                        return;
                    }
                    else
                        if (DataObject.ArlHosts.Count > 0)
                        {
                            this.ItemList = DataObject.ArlHosts;
                            this.ItemDescList = DataObject.ArlHosts;
                            this.ItemName = "Hosts";

                            this.TitlePart1 = "Hosts: ";

                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            return;
                        }
                    break;

                // Here hosts are in third place. One feature, one server and zero hosts give one
                // feature tab whose TitlePart3 is built from HostNameTitle.
                case "Servers - Features - Hosts":
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                        {
                            this.ItemList = DataObject.AppNameList;
                            this.ItemDescList = DataObject.AppNameDescList;
                            this.ItemName = "Features";

                            this.TitlePart1 = "Features: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlHosts.Count > 0)
                            {
                                this.ItemList = DataObject.ArlHosts;
                                this.ItemDescList = DataObject.ArlHosts;
                                this.ItemName = "Hosts";

                                this.TitlePart1 = "Hosts: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    }
                    else
                        if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                        {
                            this.ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";

                            this.TitlePart1 = "Servers: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlHosts.Count > 0)
                            {
                                this.ItemList = DataObject.ArlHosts;
                                this.ItemDescList = DataObject.ArlHosts;
                                this.ItemName = "Hosts";

                                this.TitlePart1 = "Hosts: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    break;

                // This case tests features against server groups, then hosts. With no features,
                // two server groups and three hosts, the outer test fails on the zero count, and
                // server groups lead because their count is above one.
                case "Server Groups - Features - Hosts":
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                        {
                            this.ItemList = DataObject.AppNameList;
                            this.ItemDescList = DataObject.AppNameDescList;
                            this.ItemName = "Features";

                            this.TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlHosts.Count > 0)
                            {
                                this.ItemList = DataObject.ArlHosts;
                                this.ItemDescList = DataObject.ArlHosts;
                                this.ItemName = "Hosts";

                                this.TitlePart1 = "Hosts: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                        {
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";

                            this.TitlePart1 = "Server Groups: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlHosts.Count > 0)
                            {
                                this.ItemList = DataObject.ArlHosts;
                                this.ItemDescList = DataObject.ArlHosts;
                                this.ItemName = "Hosts";

                                this.TitlePart1 = "Hosts: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    break;

                // No feature groups and two hosts fail 0 >= 2, so two host tabs are built, titled
                // with AppGroupTitle.
                case "Feature Groups - Hosts":
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        this.ItemList = DataObject.AppGroupList;
                        this.ItemDescList = DataObject.AppGroupList;
                        this.ItemName = "Feature Groups";

                        this.TitlePart1 = "Feature Groups: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.ArlHosts.Count > 0)
                        {
                            this.ItemList = DataObject.ArlHosts;
                            this.ItemDescList = DataObject.ArlHosts;
                            this.ItemName = "Hosts";

                            this.TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            return;
                        }
                    break;

                // With servers, feature groups and hosts, one feature group and two servers fail
                // the tie, and then the two servers lead over any host count because their count
                // is above one.
                case "Servers - Feature Groups - Hosts":
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                        {
                            this.ItemList = DataObject.AppGroupList;
                            this.ItemDescList = DataObject.AppGroupList;
                            this.ItemName = "Feature Groups";

                            this.TitlePart1 = "Feature Groups: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlHosts.Count > 0)
                            {
                                this.ItemList = DataObject.ArlHosts;
                                this.ItemDescList = DataObject.ArlHosts;
                                this.ItemName = "Hosts";
                                this.TitlePart1 = "Hosts: ";

                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    }
                    else
                        if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                        {
                            this.ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";

                            this.TitlePart1 = "Servers: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlHosts.Count > 0)
                            {
                                this.ItemList = DataObject.ArlHosts;
                                this.ItemDescList = DataObject.ArlHosts;
                                this.ItemName = "Hosts";

                                this.TitlePart1 = "Hosts: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    break;

                // Any of the three lists may lead here: feature groups when they win the outer and
                // inner tests, and otherwise server groups or hosts by the same count rule.
                case "Server Groups - Feature Groups - Hosts":
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                        {
                            this.ItemList = DataObject.AppGroupList;
                            this.ItemDescList = DataObject.AppGroupList;
                            this.ItemName = "Feature Groups";

                            this.TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlHosts.Count > 0)
                            {
                                this.ItemList = DataObject.ArlHosts;
                                this.ItemDescList = DataObject.ArlHosts;
                                this.ItemName = "Hosts";

                                this.TitlePart1 = "Hosts: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                        {
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";

                            this.TitlePart1 = "Server Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.ArlHosts.Count > 0)
                            {
                                this.ItemList = DataObject.ArlHosts;
                                this.ItemDescList = DataObject.ArlHosts;
                                this.ItemName = "Hosts";
                                this.TitlePart1 = "Hosts: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    break;

                // For servers and hosts, one server and one host tie, so the server leads with a
                // single tab.
                case "Servers - Hosts":
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        this.ItemList = DataObject.ServerNameList;
                        this.ItemDescList = DataObject.ServerNameDescList;
                        this.ItemName = "Servers";
                        this.TitlePart1 = "Servers: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.ArlHosts.Count > 0)
                        {
                            this.ItemList = DataObject.ArlHosts;
                            this.ItemDescList = DataObject.ArlHosts;
                            this.ItemName = "Hosts";

                            this.TitlePart1 = "Hosts: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            return;
                        }
                    break;

                // One server group and no hosts give one server-group tab on 1 >= 0. The title's
                // host part then comes from HostNameTitle.
                case "Server Groups - Hosts":
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        this.ItemList = DataObject.ServerGroupList;
                        this.ItemDescList = DataObject.ServerGroupList;
                        this.ItemName = "Server Groups";

                        this.TitlePart1 = "Server Groups: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            this.TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            this.TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        return;
                    }
                    else
                        if (DataObject.ArlHosts.Count > 0)
                        {
                            this.ItemList = DataObject.ArlHosts;
                            this.ItemDescList = DataObject.ArlHosts;
                            this.ItemName = "Hosts";
                            this.TitlePart1 = "Hosts: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            return;
                        }
                    break;

                // With feature groups, servers and host groups, one feature group, one server and
                // four host groups give four host-group tabs, after the inner test fails on 1 >=
                // 4.
                case "Servers - Feature Groups - Host Groups":
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                        {
                            this.ItemList = DataObject.AppGroupList;
                            this.ItemDescList = DataObject.AppGroupList;
                            this.ItemName = "Feature Groups";

                            this.TitlePart1 = "Feature Groups: ";
                            if (this.serverDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server: " + this.serverDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Servers: " + this.serverDescName.ToString();
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.HostGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.HostGroupList;
                                this.ItemDescList = DataObject.HostGroupList;
                                this.ItemName = "Host Groups";

                                this.TitlePart1 = "Host Groups: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    }
                    else
                        if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                        {
                            this.ItemList = DataObject.ServerNameList;
                            this.ItemDescList = DataObject.ServerNameDescList;
                            this.ItemName = "Servers";
                            
                            this.TitlePart1 = "Servers: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.HostGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.HostGroupList;
                                this.ItemDescList = DataObject.HostGroupList;
                                this.ItemName = "Host Groups";

                                this.TitlePart1 = "Host Groups: ";
                                if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                                }
                                if (this.serverDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server: " + this.serverDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart3 = " - Servers: " + this.serverDescName.ToString();
                                }
                                return;
                            }
                    break;

                // With features, server groups and host groups, having no server groups and one
                // feature makes the tie clause fail on the zero server-group count. The else path
                // then compares server groups with host groups.
                case "Server Groups - Features - Host Groups":
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                        {
                            this.ItemList = DataObject.AppNameList;
                            this.ItemDescList = DataObject.AppNameDescList;
                            this.ItemName = "Features";

                            this.TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                this.TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                this.TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                this.TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.HostGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.HostGroupList;
                                this.ItemDescList = DataObject.HostGroupList;
                                this.ItemName = "Host Groups";

                                this.TitlePart1 = "Host Groups: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }

                                return;
                            }
                    }
                    else
                        if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                        {
                            this.ItemList = DataObject.ServerGroupList;
                            this.ItemDescList = DataObject.ServerGroupList;
                            this.ItemName = "Server Groups";
                            this.TitlePart1 = "Server Groups: ";
                            if (this.appDescName.ToString().IndexOf(",") == -1)
                            {
                                this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                            }
                            else
                            {
                                this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }

                            return;
                        }
                        else
                            if (DataObject.HostGroupList.Count > 0)
                            {
                                this.ItemList = DataObject.HostGroupList;
                                this.ItemDescList = DataObject.HostGroupList;
                                this.ItemName = "Host Groups";
                                this.TitlePart1 = "Host Groups: ";
                                if (this.appDescName.ToString().IndexOf(",") == -1)
                                {
                                    this.TitlePart2 = " - Feature: " + this.appDescName.ToString();
                                }
                                else
                                {
                                    this.TitlePart2 = " - Features: " + this.appDescName.ToString();
                                }
                                if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                                {
                                    this.TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                                }
                                else
                                {
                                    this.TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                                }
                            }
                    break;
            }
        }

        /// <summary>
        /// This builds the histogram table from the raw usage rows. LicNo is the lower bound of
        /// each bin and LicPercentage is the share of rows at or above it. An input with no rows
        /// yields an empty table with the two columns.
        /// </summary>
        private System.Data.DataSet GetDataHistogram(DataTable dsYear, DataObject DataObject)
        {
            // Rows are added in ascending LicNo order, which is the order in which the caller
            // draws bars and labels.
            DataTable dtActiveLicenses = new DataTable();
            // The column names LicNo and LicPercentage are the names the caller reads when
            // building bars, axis labels and legend entries, and when computing the Y maximum.
            DataColumn dc1 = new DataColumn("LicNo");
            // Type.GetType with the full name returns the same type as typeof(int), and the
            // percentage column below uses System.Double the same way.
            dc1.DataType = System.Type.GetType("System.Int32");
            dtActiveLicenses.Columns.Add(dc1);

            DataColumn dcActiveLicenses = new DataColumn("LicPercentage");
            dcActiveLicenses.DataType = System.Type.GetType("System.Double");
            dtActiveLicenses.Columns.Add(dcActiveLicenses);

            // An input that has rows but no usable counts still reaches the loop with totalLic 0,
            // and so builds no bins.
            if (dsYear.Rows.Count > 0)
            {
                // totalLic becomes the peak licence count and totalNoOfRows the denominator for
                // every bin. Both stay 0 when no branch runs.
                long totalLic = 0;
                long totalNoOfRows = 0;
                int iChart = 0;

                // The try covers only the two Compute calls. The bin loop runs outside it, so a
                // failure there goes up to the caller's catch, which ends the whole run.
                try
                {
                    // Only one branch reads the counts, chosen by tab mode and by whether the
                    // matching column exists. If neither applies, totalLic stays 0 and the loop
                    // below adds no rows, so an empty two-column table is returned.
                    if ((DataObject.SelectedTabName == "Group") && (dsYear.Columns.Contains("UsedLic") == true))
                    {
                        // Compute works on the whole table. A max over an all-DBNull column makes
                        // Convert throw, and the catch then leaves totalLic and totalNoOfRows at
                        // whatever was set before the failure.
                        totalLic = Convert.ToInt64(dsYear.Compute("max(UsedLic)", ""));
                        // The Group branch reads UsedLic for both the peak and the row count, for
                        // example a peak of 40 over 200 counted rows.
                        totalNoOfRows = Convert.ToInt32(dsYear.Compute("Count(UsedLic)", "").ToString());
                    }
                    else if ((DataObject.SelectedTabName == "FeatureServer") && (dsYear.Columns.Contains("MaxLic") == true))
                    {
                        // In FeatureServer mode the peak and the count come from MaxLic instead of
                        // UsedLic.
                        totalLic = Convert.ToInt64(dsYear.Compute("max(MaxLic)", ""));
                        totalNoOfRows = Convert.ToInt64(dsYear.Compute("Count(MaxLic)", "").ToString());
                    }
                }
                catch (Exception ex)
                {
                    CGlobalLogging.Error("Error35", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                }

                // The bin width grows with the peak licence count so the bar count stays small.
                // For example, a peak of 30 with step 1 gives 30 bars, a peak of 250 with step 7
                // gives 36 bars, and a peak of 1000 with step 10 gives 100 bars.
                if (totalLic <= 30)
                {
                    // Peaks up to 30 get a step of 1, including 0 and the case where neither
                    // branch above ran. With a peak of 0, the loop below adds no rows.
                    iChart = 1;
                }
                else if ((totalLic > 30) && (totalLic <= 50))
                {
                    iChart = 2;
                }
                else if ((totalLic > 50) && (totalLic <= 70))
                {
                    // A peak of 60 with step 3 gives bins 1, 4, 7 and so on up to 58, which is 20
                    // bars.
                    iChart = 3;
                }
                else if ((totalLic > 70) && (totalLic <= 90))
                {
                    iChart = 4;
                }
                else if ((totalLic > 90) && (totalLic <= 110))
                {
                    // A peak of 100 with step 5 gives bins 1, 6, 11 and so on up to 96, which is
                    // 20 bars.
                    iChart = 5;
                }
                else if ((totalLic > 110) && (totalLic <= 250))
                {
                    // A peak of 200 with step 7 gives bins 1, 8, 15 and so on up to 197, which is
                    // 29 bars.
                    iChart = 7;
                }
                else
                {
                    // Peaks above 250 share step 10, so the bar count grows with the peak. A peak
                    // of 2,000 gives 200 bars: 1, 11, 21 and so on up to 1991.
                    iChart = 10;
                }

                // Each bin counts the rows whose UsedLic is at least i, so the result is
                // cumulative: it is the share of samples at or above that licence count. It is not
                // the share of samples at exactly that count. For example, with totalLic 40 and
                // iChart 2, i takes the values 1, 3, 5 … 39, which gives 20 bars.
                for (int i = 1; i <= totalLic; i += iChart)
                {
                    // DefaultView belongs to the input table, so the last filter set here stays on
                    // that view after the method returns.
                    DataView dv = dsYear.DefaultView;
                    // Setting RowFilter on the shared DefaultView replaces the previous filter on
                    // each pass. ToTable copies only the rows that pass the current filter, so its
                    // count is the numerator for this bin.
                    dv.RowFilter = ("UsedLic >=" + i.ToString() + "");

                    // For bin 1 the filter is "UsedLic >=1", so every row whose UsedLic is at
                    // least one is counted.
                    int iTotalNoOfRows = dv.ToTable().Rows.Count;
                    DataRow dr = dtActiveLicenses.NewRow();
                    // LicNo holds the bin's lower bound i, which becomes the bar's axis label and
                    // the first part of its legend text.
                    dr[0] = i;
                    // The percentage is rounded to two places. For example, if 25 of 200 rows have
                    // UsedLic at or above i, this stores 12.5. If totalNoOfRows stayed at zero,
                    // the float division does not throw, so the value is not a finite number.
                    dr[1] = Math.Round(((float)(iTotalNoOfRows) / (float)totalNoOfRows) * 100, 2);
                    // Rows go in as i rises, so the table is sorted by LicNo, and each bin counts
                    // a subset of the rows counted by the bin before it.
                    dtActiveLicenses.Rows.Add(dr);
                }
            }

            // The result is wrapped in a new DataSet so the caller can keep indexing Tables[0] the
            // same way as for the service response.
            DataSet ds1 = new System.Data.DataSet();
            // The set holds only this table, so the caller's Tables[0] is the histogram.
            ds1.Tables.Add(dtActiveLicenses);
            return ds1;
        }
    }
}
