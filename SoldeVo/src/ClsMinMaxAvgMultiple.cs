/*
 * Builds licence-usage charts, one per selected item, by asking a web service for issued, maximum,
 * minimum, average and deviation figures and drawing them as line or area series. The builder
 * first calls GetSelectedItem, which fills the instance's item lists, item kind and title parts.
 * It then fills a 1001-slot array whose index ties each chart to its tab, export table and
 * drill-down entry. GetxAxiseValues supplies averaged X positions for a smoothed average line.
 * These instance fields are rewritten on every call, so one instance must not build two sets at
 * once.
 */
using System;
using System.Collections;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using Microsoft.Win32;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using Licenser = Xceed.Chart.Licenser;
using Xceed.Chart.Utilities;
using Xceed.Chart.DataManipulation;
using System.Runtime;
using DevComponents.DotNetBar;
namespace SoldeVo
{
	/// <summary>
	/// Summary description for <see cref="ClsMinMaxAvgMultiple"/> class.
	/// </summary>
	public class ClsMinMaxAvgMultiple
	{
		/// <summary>
		/// ItemList holds the values sent to the service for each tab and ItemDescList the matching
		/// display names; both are read with the same index (iTabs), so they must stay the same
		/// length and order.
		/// </summary>
		ArrayList ItemList = new ArrayList();
		ArrayList ItemDescList = new ArrayList();
		/// <summary>
		/// Set by GetSelectedItem to one of the fixed labels ("Features", "Server Groups", "Users"
		/// ...); the request builder compares against these exact strings to decide which filter
		/// field is replaced per tab.
		/// </summary>
		string ItemName = string.Empty;
		/// <summary>
		/// Display text of the chosen features and servers, copied from DataObject by the builder
		/// according to the tab. GetSelectedItem reads them for titles, so they must be set before
		/// it runs. A comma in either one switches its label to the plural form.
		/// </summary>
		string appDescName = string.Empty;
		string serverDescName = string.Empty;
		/// <summary>
		/// The three title parts are rebuilt by GetSelectedItem on every call and joined around the
		/// item description: TitlePart1 + item + TitlePart2 + TitlePart3.
		/// </summary>
		string TitlePart1 = string.Empty;
		string TitlePart2 = string.Empty;
		string TitlePart3 = string.Empty;
		public ClsMinMaxAvgMultiple()
		{
			// The chart library licence must be set before any ChartControl is created, so it is
			// done here in the constructor rather than in the drawing method.
			Licenser.LicenseKey = "XCEED-CHART-LICENSE-KEY";
		}
		/// <summary>
		/// Entry point from the interactive UI. In auto-chart mode it only records which chart
		/// class to run and returns a one-slot array; the scheduler later calls the two-argument
		/// overload with a schedule object.
		/// </summary>
		public ChartControl[] MinMaxAvgMultiple(DataObject DataObject)
		{
			// Global.bAutoChart is shared by the whole process. While it is set, no chart is drawn
			// here and the returned array's only slot is null, unlike the 1001-slot arrays the
			// builder returns.
			if (Global.bAutoChart)
			{
				// The stored text must equal this class's name exactly, since it is the only
				// record here of which builder was chosen.
				DataObject.ChartClsToCall = "ClsMinMaxAvgMultiple";
				return new ChartControl[1];
			}
			// A null schedule makes the builder run interactively: it may show message boxes, ask
			// for confirmation and create tabs on DataObject.tabControl.
			return MinMaxAvgMultiple(DataObject, null);
		}
		/// <summary>
		/// Builds one chart per selected item (feature, server, user, host or a group of them) and
		/// returns them in a 1001-slot array indexed by tab position. A null objSchedule means an
		/// interactive run: message boxes are shown and tabs are created. A non-null one means a
		/// scheduled run: errors are logged and images are saved instead.
		/// </summary>
		public ChartControl[] MinMaxAvgMultiple(DataObject DataObject, AutoChartScheduleInfo objSchedule)
		{
			// Every filter string starts empty. Only the two recognised tab names assign them
			// below, and each one left empty is sent to the service as an empty filter for its
			// dimension.
			string strTotalApp = string.Empty; string strTotalServer = string.Empty;
			string strAppList = string.Empty, strServerList = string.Empty, strUserName = string.Empty, strHostName = string.Empty, strUserGroup = string.Empty, strHostGroup = string.Empty;

			// Both lists are appended to once per chart further down, so they must exist before
			// the loop starts.
			if (DataObject.ArlCreatedDateTime == null)
			{
				DataObject.ArlCreatedDateTime = new ArrayList();
			}
			if (DataObject.ICurrentChartType == null)
			{
				DataObject.ICurrentChartType = new ArrayList();
			}

			// Minute intervals arrive as text such as "60minutes"; stripping the word leaves "60",
			// which the checks below compare against. Day, week, month and year intervals keep
			// their text ("1 week" and so on).
			DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();
			// Only "FeatureServer" and "Group" fill the filter strings. For any other tab name
			// they all stay empty, so every item is skipped unless the per-item override below
			// sets a field.
			if (DataObject.SelectedTabName == "FeatureServer")
			{
				strTotalApp = DataObject.AppName; ;
				strTotalServer = DataObject.ServerName;

				// On this tab the user and host names and groups stay empty unless the per-item
				// override sets one of them.
				strAppList = DataObject.FSFeatureGroupList;
				strServerList = DataObject.FSServerGroupList;

				// The description names go into instance fields because GetSelectedItem reads them
				// from there, not from DataObject.
				appDescName = DataObject.AppNameDesc;
				serverDescName = DataObject.ServerNameDesc;
			}
			else if (DataObject.SelectedTabName == "Group")
			{
				// The Group tab copies all four single-name filters and all four group lists,
				// together with the display names used in titles.
				strTotalApp = DataObject.FeatureNameGroup; ;
				strTotalServer = DataObject.ServerNameGroup;
				strUserName = DataObject.UserName;
				strHostName = DataObject.HostName;

				strAppList = DataObject.AppGroup;
				strServerList = DataObject.ServerGroup;
				strUserGroup = DataObject.UserGroup;
				strHostGroup = DataObject.HostGroup;

				appDescName = DataObject.FeatureNameDescGroup;
				serverDescName = DataObject.ServerNameDescGroup;
			}


			// dtMax is the requested end date and is sent to the service unchanged; only the X
			// axis treats it as exclusive by subtracting a minute.
			DateTime FromDate = DataObject.FromDate, dtMax = DataObject.ToDate;
			// GroupName is the combination label, such as "Servers - Features", that
			// GetSelectedItem switches on. The issued-total lookups later also search it for
			// "Feature Groups" and "Server Groups".
			string strGroupName = DataObject.GroupName;
			// Must run before the loop: it fills ItemList, ItemDescList, ItemName and the title
			// parts that the loop reads. It also reads appDescName and serverDescName, which are
			// set just above.
			GetSelectedItem(strGroupName, DataObject);
			bool BNoDataAvailable = false; string strNoDataAvailable = string.Empty;
			// TimeFrame is the daily time window held as one string. It is split once before the
			// loop, and the same two parts go into every request.
			string TimeFrame = DataObject.TimeFrame;

			// Reset on every call so the caller can tell a cancelled run (true) from a normal one.
			DataObject.BReturn = false;
			// The point-count warning is asked only for whole-year presets at sub-hour intervals,
			// and only when the caller has not already confirmed a large result
			// (BMoreThanTenThousand).
			if (objSchedule == null && !DataObject.BMoreThanTenThousand)
			{
				// Result starts as No, so whenever a prompt was due only an explicit Yes lets the
				// run go on. bTemp records whether a prompt applies at all; intervals other than
				// 60, 30, 20, 10 and 6 never prompt.
				DialogResult Result = DialogResult.No;
				bool bTemp = true;
				// The numbers in the prompts scale with the interval over one year. Hourly gives
				// about 24 * 365 = 8760 points; halving the interval doubles the count.
				if (DataObject.StrInterval == "60")
				{
					// At this interval only the two whole-year presets trigger the prompt. Any
					// other preset clears bTemp and the run continues without asking.
					if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
					{
						Result = MessageBoxEx.Show(DataObject.ObjSender, "Report Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else
						bTemp = false;
				}
				else if (DataObject.StrInterval == "30")
				{
					// Worked count: at 30 minutes a year holds twice the hourly points, 2 × 8760 =
					// 17520, which is the figure this prompt rounds.
					if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
					{
						Result = MessageBoxEx.Show(DataObject.ObjSender, "Report Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else
						bTemp = false;
				}
				else if (DataObject.StrInterval == "20")
				{
					// At 20 minutes the count is three times the hourly one, 3 × 8760 = 26280,
					// above the 26,000 the prompt names.
					if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
					{
						Result = MessageBoxEx.Show(DataObject.ObjSender, "Report Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else
						bTemp = false;
				}
				else if (DataObject.StrInterval == "10")
				{
					// The 10- and 6-minute cases follow the same year-only rule, and the counts in
					// their text grow as the interval shrinks.
					if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
					{
						Result = MessageBoxEx.Show(DataObject.ObjSender, "Report Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else
						bTemp = false;
				}
				else if (DataObject.StrInterval == "6")
				{
					if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
					{
						Result = MessageBoxEx.Show(DataObject.ObjSender, "Report Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else
						bTemp = false;
				}
				else
					bTemp = false;

				//Change cursor to "wait cursor"
				if (bTemp)
				{
					// Any answer other than Yes cancels. BReturn is set to true and an empty
					// 1001-slot array is returned, matching the size of a normal result.
					if (Result == DialogResult.Yes)
						Cursor.Current = Cursors.WaitCursor;
					else
					{
						DataObject.BReturn = true;
						return new ChartControl[1001];
					}
				}
			}
			// TimeFrame is expected as "start-end"; parts [0] and [1] are sent as the daily time
			// window. Without a '-' the index [1] used below throws.
			string[] arrTimeFrame = TimeFrame.Split('-');

			// dtMin keeps the requested start. The weekly alignment later works on a copy of it,
			// and the request still sends FromDate.
			DateTime dtMin = FromDate;
			// The local is named TimeSpan like its type. C# still binds TimeSpan.Parse below to
			// the static method, because a simple name that matches both a variable and that
			// variable's type may reach members of either.
			TimeSpan TimeSpan = dtMax.Subtract(FromDate);
			// The day count includes both end days. From the 1st to the 10th of a month is a 9-day
			// span, so lngDays is 10. This count chooses the X-axis tick step.
			long lngDays = TimeSpan.Days + 1;
			// myDataSet holds only the current item's tables; it is set back to null before each
			// request.
			DataSet myDataSet = null;
			// intChartCounter counts passes from the start slot and only labels the tab item.
			// tempChartCounter is the slot actually written, and it falls one further behind
			// intChartCounter for each skipped item.
			int intChartCounter = 0, tempChartCounter = 0;
			// In "new chart in new tab" mode, numbering starts after the existing tabs. With ITab
			// = 3, the first chart goes into slot 2 and earlier slots are left alone.
			if (DataObject.BNewChartinNewtabChecked)
			{
				intChartCounter = DataObject.ITab - 1;
				tempChartCounter = DataObject.ITab - 1;
			}
			// This is the highest slot index this run may reach: the number of items plus the
			// offset of tabs already present.
			int intItemListCount = ItemList.Count + tempChartCounter;
			// iTabs indexes ItemList and always advances. iexceptnew counts charts actually
			// produced in this run; it is stepped back when an item is skipped. iFirstChart
			// remembers the first slot for the final settings pass.
			int iTabs = 0, iexceptnew = 0, iFirstChart = intChartCounter;

			// Drill-down info is rebuilt from scratch unless charts are being appended to existing
			// tabs, where earlier entries must keep their positions.
			if (!DataObject.BNewChartinNewtabChecked)
				DataObject.DrillDownInfoList.Clear();
			// The array size fixes the hard limit of 1000 tabs (slots 0..1000) checked below.
			ChartControl[] CurrentCharts = new ChartControl[1001];

			// RemoveTabItem's return value replaces the fresh array. That same array is what the
			// ten-tab prompt hands back when the user answers No.
			CurrentCharts = new CommonMethosService().RemoveTabItem(CurrentCharts, DataObject);

			// In auto-chart mode objSchedule is dereferenced here without a null check, so the
			// scheduler must always pass one. A blank image name gets a default file name.
			if (Global.bAutoChart && objSchedule.ImageName.Trim().Equals(string.Empty))
			{
				objSchedule.ImageName = "Min Max Multiple Chart";
			}

			// More than 1000 slots would overrun the 1001-slot array, so the run stops. The
			// message is shown only interactively.
			if (intItemListCount > 1000)
			{
				if (objSchedule == null)
				{
					MessageBoxEx.Show(DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
				}
				// A new empty array is returned here, so nothing RemoveTabItem prepared reaches
				// the caller, and BReturn stays false.
				return new ChartControl[1001];
			}
			// The ten-tab confirmation applies only interactively; auto-chart runs build any count
			// up to the 1000 limit without asking.
			if (!Global.bAutoChart)
			{
				// More than ten tabs asks for confirmation. Declining returns the array as
				// prepared by RemoveTabItem and does not set BReturn.
				if (intItemListCount > 10)
				{
					// The count includes the offset of existing tabs. With ITab 4 and 9 items,
					// tempChartCounter is 3 and the prompt says 12 tabs, although only 9 are
					// added.
					if (MessageBoxEx.Show(DataObject.ObjSender, intItemListCount.ToString() + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false) == DialogResult.No)
					{
						return CurrentCharts;
					}
				}
			}
			// tempChartCounter is the array/tab slot being filled. When an item is skipped, the
			// code decrements it before `continue` so the loop increment brings it back, and the
			// next item reuses the same slot without leaving a gap.
			for (; intChartCounter < intItemListCount; intChartCounter++, tempChartCounter++, iexceptnew++, iTabs++)
			{

				// The control is created before the service is asked, so a skipped item also gets
				// one. The next pass then overwrites the same slot with its own control.
				CurrentCharts[tempChartCounter] = new ChartControl();
				// This is only the starting size. Once the control sits in a tab, DockStyle.Fill
				// makes it follow the tab's size.
				CurrentCharts[tempChartCounter].Size = new Size(980, 304);
				CurrentCharts[tempChartCounter].Dock = DockStyle.Fill;
				CurrentCharts[tempChartCounter].Settings.RenderDevice = RenderDevice.GdiPlus;
				// Charts[0] is the control's default chart. Every axis, wall and series setting
				// below goes to it, and the settings pass at the end replaces it with
				// ApplySeeting's result.
				Chart myChart = CurrentCharts[tempChartCounter].Charts[0];
				myChart.MarginMode = MarginMode.Margins;
				myChart.Margins = new RectangleF(15f, 12f, 70f, 70f);
				// Only the X and Y axes are used; the depth axis is turned off.
				myChart.Axis(StandardAxis.Depth).Visible = false;
				// Grid line colours and patterns come from the caller's display options on
				// DataObject, so every tab of one run shares them.
				myChart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
				myChart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;
				myChart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
				myChart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;
				myChart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.BackWall, true);
				// In DateTime scale mode, X values are OLE automation dates, which is why every
				// date below goes through ToOADate before it reaches an axis or series.
				myChart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.DateTime;
				// An outer tick length of 1 and a minor tick length of 0.5 keep the X axis tick
				// marks short.
				myChart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1f;
				myChart.Axis(StandardAxis.PrimaryX).MinorTickLength = 0.5f;

				// The Y axis is pinned at zero so licence counts never show a negative range, even
				// when every value is zero.
				myChart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
				myChart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0.0;

				// Charts drawn with daily or coarser intervals drop minor ticks. Custom and
				// unfiltered range charts keep one minor tick for day and week intervals.
				switch (DataObject.StrChartType.ToUpper().Trim())
				{
					// MONTH and WEEK apply the same rule: every interval of a day or longer drops
					// minor ticks.
					case "MONTH":
						if (DataObject.StrInterval.Equals("1 day") || DataObject.StrInterval.Equals("1 week") ||
						   DataObject.StrInterval.Equals("1 month") || DataObject.StrInterval.Equals("1 year"))
							myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
						break;
					case "WEEK":
						if (DataObject.StrInterval.Equals("1 day") || DataObject.StrInterval.Equals("1 week") ||
						   DataObject.StrInterval.Equals("1 month") || DataObject.StrInterval.Equals("1 year"))
							myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
						break;
					case "":
						if (DataObject.StrInterval.Equals("1 day") || DataObject.StrInterval.Equals("1 week"))
							myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
						else if (DataObject.StrInterval.Equals("1 month") || DataObject.StrInterval.Equals("1 year"))
							myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
						break;
					// FROMTO uses the same rule as the empty chart type.
					case "FROMTO":
						if (DataObject.StrInterval.Equals("1 day") || DataObject.StrInterval.Equals("1 week"))
							myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
						else if (DataObject.StrInterval.Equals("1 month") || DataObject.StrInterval.Equals("1 year"))
							myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
						break;
				}

				// Both ends are fixed to the requested period so every tab shows the same time
				// span, whatever data comes back.
				myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
				myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
				myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
				// Both axes use 10-point Arial as TrueType text; the colour pass near the end
				// changes only their fill.
				myChart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
				myChart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.TypeTrueType;
				myChart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
				myChart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.TypeTrueType;
				// X is a handle to the axis's DateTimeScale, so setting X.Min and X.Max changes
				// the axis itself. Later steps move the minimum through the same object.
				AxisScaleDateTime X = myChart.Axis(StandardAxis.PrimaryX).DateTimeScale;
				// The minimum starts at the requested start as an OLE date; weekly alignment and
				// early data can move it later.
				X.Min = DataObject.FromDate.ToOADate();
				X = myChart.Axis(StandardAxis.PrimaryX).DateTimeScale;
				// The end date is treated as exclusive. With ToDate at midnight, the axis ends at
				// 23:59 on the previous day, so no empty extra day is drawn.
				X.Max = DataObject.ToDate.AddMinutes(-1).ToOADate();

				// Custom mode makes the CustomStep chosen in the branches below the major tick
				// spacing. Only the monthly branch switches to calendar months instead.
				myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Custom;
				// With RoundToTickMax off, the axis ends exactly at X.Max instead of being
				// stretched to the next major tick.
				myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
				myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.Custom;
				// Axis labels use the user's short date and time patterns from the current thread
				// culture.
				CultureInfo Current = Thread.CurrentThread.CurrentCulture;
				// Both patterns come from the current culture; under en-US they are "M/d/yyyy" and
				// "h:mm tt".
				string DatePattern = Current.DateTimeFormat.ShortDatePattern;
				string TimePattern = Current.DateTimeFormat.ShortTimePattern;
				// The default label shows only the date. The two-day branch switches to the time
				// pattern, and the month and year branches use fixed formats.
				myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = DatePattern;
				string strChartTitle = string.Empty;
				// Example: TitlePart1 "Servers: ", item "S1", TitlePart2 " - Feature: F1" and an
				// empty TitlePart3 give "Used licenses - Servers: S1 - Feature: F1".
				strChartTitle = "Used licenses - " + TitlePart1 + ItemDescList[iTabs].ToString() + TitlePart2 + TitlePart3;

				if (DataObject.BOneDayInterval && lngDays <= 32)
				{
					// Each branch sets the major tick spacing from the interval and the day count.
					// The first match wins, so the interval-specific cases take priority over the
					// day-count ranges below. Parse(ToString()) returns the same span.
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
				}
				else if (DataObject.StrInterval == "1 week" && lngDays <= 184)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
				}
				else if (DataObject.StrInterval == "1 month")
				{
					// Monthly data uses calendar month ticks instead of a fixed day step, because
					// months differ in length.
					myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
					// Month mode with MonthsStep 1 puts one major tick on each calendar month, and
					// the labels read like "Jan-2024".
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Month;
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MonthsStep = 1;
				}
				else if (DataObject.StrInterval == "1 year")
				{
					// Yearly labels show only the four-digit year.
					myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
				}

				else if (lngDays > 300)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(60, 0, 0, 0).ToString());
				}

				else if (lngDays >= 150 && lngDays <= 300)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
				}
				else if (lngDays >= 100 && lngDays < 150)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
				}
				else if (lngDays < 100 && lngDays >= 50)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
				}
				else if (lngDays < 50 && lngDays > 31)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
				}
				else if (lngDays <= 31 && lngDays > 15)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
				}
				else if (lngDays <= 15 && lngDays >= 9)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
				}
				else if (lngDays < 9 && lngDays > 2)
				{
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
				}
				else if (lngDays <= 2)
				{
					myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = TimePattern;
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());

					// "<br/>" is the only markup meant to reach the chart; the escaping step below
					// puts it back after encoding everything else.
					strChartTitle = strChartTitle + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString();
				}

				// StrFromDate starts at the requested start and is moved only for weekly charts.
				// The series code later compares it with the first data row to choose the axis
				// start.
				DateTime StrFromDate = dtMin;
				// DayOfWeek runs from Sunday = 0 to Saturday = 6.
				int iFromDate = (int)StrFromDate.DayOfWeek;
				CultureInfo ci = Thread.CurrentThread.CurrentCulture;
				// FirstDayOfWeek comes from the current culture, so the same request can start its
				// axis on a different day on machines with different regional settings.
				System.DayOfWeek fdow = ci.DateTimeFormat.FirstDayOfWeek;
				string strFirstDay = fdow.ToString();
				// Weekly charts move the axis start back to the beginning of the week so weekly
				// points line up with ticks. The second operand alone covers any weekly month or
				// custom-range chart.
				if ((DataObject.BMonthChecked && (DataObject.StrInterval == "1 week" && (DataObject.StrPresetValue == "Previous month" || DataObject.StrPresetValue == "This month" || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Previous quarter" || DataObject.StrPresetValue == "This quarter"))) || ((DataObject.BMonthChecked || DataObject.BFromToChecked) && DataObject.StrInterval == "1 week"))
				{
					// With a Monday-first culture, a Wednesday start (3) moves back by 2 days to
					// Monday. Otherwise it moves back by 3 days to Sunday.
					if (strFirstDay == "Monday")
					{
						// Example with a Monday-first culture and a Friday start: DayOfWeek is 5,
						// and AddDays(-5 + 1) moves back 4 days to Monday.
						StrFromDate = StrFromDate.AddDays(-iFromDate + 1);
					}
					else
					{
						// Example with a Sunday-first culture and a Friday start: AddDays(-5)
						// moves back 5 days to Sunday.
						StrFromDate = StrFromDate.AddDays(-iFromDate);
					}
					// Only the axis minimum moves; the maximum keeps the requested end.
					myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = StrFromDate.ToOADate();
				}

				// Labels are turned 45 degrees and right-aligned, and with StaggerTexts off they
				// stay on a single row.
				myChart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45F;
				myChart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
				myChart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
				//For the Chart Background as White..
				CurrentCharts[tempChartCounter].Background.FillEffect.SetGradient(GradientStyle.Linear, GradientVariant.Variant2, System.Drawing.Color.White, System.Drawing.Color.White);
				// The walls get horizontal gradients and the background a linear one. With both
				// ends white they look plain until the registry colours below change them.
				myChart.Wall(ChartWallType.BackWall).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
				myChart.Wall(ChartWallType.Floor).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
				myChart.Wall(ChartWallType.LeftWall).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

				//From Registry By Setting we need to change the Colors
				RegistryKey rkChartBegin = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartBGBegin");
				RegistryKey rkEndKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartBGEnd");
				RegistryKey rkChartSurrBegin = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartSurroundingsBegin");
				RegistryKey rkChartSurrCounterEnd = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartSurroundingsEnd");

				// Each colour comes from an optional per-user registry value holding a packed ARGB
				// int. A missing key or a value of 0 falls back to white, so 0 can never be chosen
				// as a colour.
				if (rkChartBegin != null)
				{
					// Convert.ToInt32 turns an absent value, returned as null, into 0, so a key
					// without this value also falls back to white.
					int iChartbg = System.Convert.ToInt32(rkChartBegin.GetValue("iChartBegin"));
					if (iChartbg != 0)
					{
						// FromArgb(int) takes alpha from the top byte, so a stored value whose top
						// byte is zero gives a fully transparent colour rather than white.
						Color colorChartbg = System.Drawing.Color.FromArgb(iChartbg);
						// The begin colour is copied to the back wall, the floor and the left
						// wall, so the three walls share one gradient.
						myChart.Wall(ChartWallType.BackWall).FillEffect.BeginColor = colorChartbg;
						myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = colorChartbg;
						myChart.Wall(ChartWallType.LeftWall).FillEffect.BeginColor = colorChartbg;
					}
					else
					{
						// A stored 0 resets all three walls to white, just as a missing key does.
						myChart.Wall(ChartWallType.BackWall).FillEffect.BeginColor = System.Drawing.Color.White;
						myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = System.Drawing.Color.White;
						myChart.Wall(ChartWallType.LeftWall).FillEffect.BeginColor = System.Drawing.Color.White;
					}

				}
				else
				{
					myChart.Wall(ChartWallType.BackWall).FillEffect.BeginColor = System.Drawing.Color.White;
					myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = System.Drawing.Color.White;
					myChart.Wall(ChartWallType.LeftWall).FillEffect.BeginColor = System.Drawing.Color.White;
				}

				if (rkEndKey != null)
				{
					// End colours follow the same rule, with their own key and value name.
					int iChartbg1 = System.Convert.ToInt32(rkEndKey.GetValue("iChartEnd"));
					if (iChartbg1 != 0)
					{
						Color iChartbgEnd = System.Drawing.Color.FromArgb(iChartbg1);
						myChart.Wall(ChartWallType.BackWall).FillEffect.EndColor = iChartbgEnd;
						myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = iChartbgEnd;
						myChart.Wall(ChartWallType.LeftWall).FillEffect.EndColor = iChartbgEnd;
					}
					else
					{
						myChart.Wall(ChartWallType.BackWall).FillEffect.EndColor = System.Drawing.Color.White;
						myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = System.Drawing.Color.White;
						myChart.Wall(ChartWallType.LeftWall).FillEffect.EndColor = System.Drawing.Color.White;
					}

				}
				else
				{
					myChart.Wall(ChartWallType.BackWall).FillEffect.EndColor = System.Drawing.Color.White;
					myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = System.Drawing.Color.White;
					myChart.Wall(ChartWallType.LeftWall).FillEffect.EndColor = System.Drawing.Color.White;
				}

				if (rkChartSurrBegin != null)
				{
					// The two surroundings values colour the control's background rather than the
					// walls. Here too, 0 or a missing key means white.
					int iChartsurrbg = System.Convert.ToInt32(rkChartSurrBegin.GetValue("iChartSurrBegin"));
					if (iChartsurrbg != 0)
					{
						Color colorChartsurrbg = System.Drawing.Color.FromArgb(iChartsurrbg);
						CurrentCharts[tempChartCounter].Background.FillEffect.BeginColor = colorChartsurrbg;
					}
					else
						CurrentCharts[tempChartCounter].Background.FillEffect.BeginColor = System.Drawing.Color.White;
				}
				else
				{
					CurrentCharts[tempChartCounter].Background.FillEffect.BeginColor = System.Drawing.Color.White;
				}

				if (rkChartSurrCounterEnd != null)
				{
					int iChartsurrbg1 = System.Convert.ToInt32(rkChartSurrCounterEnd.GetValue("iChartSurrEnd"));
					if (iChartsurrbg1 != 0)
					{
						Color colorChartsurrbgEnd = System.Drawing.Color.FromArgb(iChartsurrbg1);
						CurrentCharts[tempChartCounter].Background.FillEffect.EndColor = colorChartsurrbgEnd;
					}
					else
						CurrentCharts[tempChartCounter].Background.FillEffect.EndColor = System.Drawing.Color.White;
				}
				else
				{
					CurrentCharts[tempChartCounter].Background.FillEffect.EndColor = System.Drawing.Color.White;
				}

				// "<Unassigned>" is turned into plain text here, before the title is escaped.
				// Otherwise it would show as literal angle brackets.
				if (ItemDescList[iTabs].ToString().Contains("<Unassigned>"))
				{
					// The list is copied before the edit, so the list DataObject owns, which
					// GetSelectedItem assigned by reference, keeps its text, and later passes read
					// the copy. Where ItemList was the same list as ItemDescList, only the title
					// changes, and the request still sends the placeholder in angle brackets.
					ItemDescList = new ArrayList(ItemDescList);
					ItemDescList[iTabs] = ItemDescList[iTabs].ToString().Replace("<Unassigned>", "Unassigned");
				}
				// TitlePart2 and TitlePart3 are instance fields, so this edit holds for the
				// remaining items of the run until GetSelectedItem rebuilds them on the next call.
				if (TitlePart2.Contains("<Unassigned>"))
				{
					TitlePart2 = TitlePart2.Replace("<Unassigned>", "Unassigned");
				}
				if (TitlePart3.Contains("<Unassigned>"))
				{
					TitlePart3 = TitlePart3.Replace("<Unassigned>", "Unassigned");
				}

				// First this tidies stray spaces and doubled separators. Then it encodes XML
				// entities, with '&' first so the later entities are not encoded twice. Last it
				// turns the encoded "&lt;br/&gt;" back into a real line break. Moving any of these
				// steps changes the output.
				strChartTitle = strChartTitle.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
				// Trace: "Used licenses - Servers: S1 ;" followed by the br tag and "Date range:
				// 1/1 to 1/2" loses the space before the semicolon, then the semicolon before the
				// tag, so the title reads "...S1", a line break, then the date range.
				Xceed.Chart.Standard.ChartLabel clTitle = CurrentCharts[tempChartCounter].Labels.AddHeader(strChartTitle);
				clTitle.TextProps.HorzAlign = HorzAlign.Center;
				clTitle.TextProps.VertAlign = VertAlign.Center;
				clTitle.TextProps.Backplane.Visible = false;
				clTitle.TextProps.TextType = TextType.TypeTrueType;
				// This blue-grey is only the starting title colour. After the series are built it
				// is set again, and a per-user registry value can replace it then.
				clTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
				// Titles longer than 120 characters get less vertical margin to make room for
				// wrapping.
				if (clTitle.Text.Length > 120)
				{
					// Both branches keep a horizontal margin of 10; only the vertical margin
					// shrinks from 3 to 1 for long titles.
					clTitle.HorizontalMargin = 10; clTitle.VerticalMargin = 1;
				}
				else
				{
					clTitle.HorizontalMargin = 10; clTitle.VerticalMargin = 3;
				}
				// cl2 and cl3 are the fixed X and Y axis captions. Their text colour is set after
				// the series, from the same axis colour setting as the tick labels.
				Xceed.Chart.Standard.ChartLabel cl2 = new ChartLabel();
				cl2.Text = "Date Time";
				cl2.HorizontalMargin = 50;
				cl2.VerticalMargin = 97;
				cl2.TextProps.HorzAlign = HorzAlign.Left;
				cl2.TextProps.VertAlign = VertAlign.Top;
				cl2.TextProps.Backplane.Visible = false;
				cl2.TextProps.Font = new Font("Arial", 10);
				cl2.TextProps.TextType = TextType.TypeTrueType;
				CurrentCharts[tempChartCounter].Labels.Add(cl2);

				Xceed.Chart.Standard.ChartLabel cl3 = new ChartLabel();
				cl3.Text = "No of Licenses";
				cl3.HorizontalMargin = 10;
				cl3.VerticalMargin = 50;
				// Orientation 90 turns the caption so it runs along the Y axis.
				cl3.TextProps.Orientation = 90;
				cl3.TextProps.HorzAlign = HorzAlign.Left;
				cl3.TextProps.VertAlign = VertAlign.Center;
				cl3.TextProps.Backplane.Visible = false;
				cl3.TextProps.Font = new Font("Arial", 10);
				cl3.TextProps.TextType = TextType.TypeTrueType;
				CurrentCharts[tempChartCounter].Labels.Add(cl3);

				Xceed.Chart.Standard.ChartLabel cl4 = new ChartLabel();
				// The timestamp is taken when this chart is built and is formatted with the
				// current culture, so charts of one run can show slightly different times.
				cl4.Text = "Created On: " + DateTime.Now.ToString();
				cl4.HorizontalMargin = 10;
				cl4.VerticalMargin = 100;
				cl4.TextProps.HorzAlign = HorzAlign.Center;
				cl4.TextProps.VertAlign = VertAlign.Bottom;
				cl4.TextProps.FillEffect.Color = Color.Black;
				cl4.TextProps.Backplane.Visible = false;
				cl4.TextProps.Font = new Font("Arial", 10);
				cl4.TextProps.TextType = TextType.TypeTrueType;

				if (DataObject.BShowDateTime)
				{
					CurrentCharts[tempChartCounter].Labels.Add(cl4);
					// Per-slot flag recording whether the "Created On" label is shown; other code
					// reads it through the same slot index.
					DataObject.strCreatedDateTimeInMove[tempChartCounter] = "true";
				}
				else
				{
					// The flag is only ever "true" or null here, so a hidden label is marked by
					// null rather than by any other text.
					DataObject.strCreatedDateTimeInMove[tempChartCounter] = null;
				}

				// The label is stored even when hidden, so it can be shown later without
				// rebuilding the chart. The list grows by one entry per loop pass, including
				// passes that are skipped below.
				DataObject.ArlCreatedDateTime.Add(cl4);
				// ICurrentChartType gets one entry per pass, skipped passes included, so it grows
				// by exactly as much as ArlCreatedDateTime.
				DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

				#region Getting the Min and Max licenses by calling function

				// The request carries the daily window, the date range, weekdays, interval and all
				// eight filters. The shared filters are copied first, and one of them is then
				// replaced by the current item.
				localhost.DataContractFlex obj1 = new localhost.DataContractFlex();
				obj1.StartTimeFrame = arrTimeFrame[0];
				obj1.EndTimeFrame = arrTimeFrame[1];

				obj1.AppName = strTotalApp;
				obj1.ServerName = strTotalServer;
				// The single user and host names are empty except on the Group tab.
				obj1.UserName = strUserName;
				obj1.HostName = strHostName;

				obj1.AppGroup = strAppList;
				obj1.ServerGroup = strServerList;
				obj1.UserGroup = strUserGroup;
				obj1.HostGroup = strHostGroup;

				obj1.GroupName = strGroupName;
				obj1.SelectedTabName = DataObject.SelectedTabName;
				// MinDate and MaxDate are the raw requested dates; aligning the axis to weeks does
				// not change what is asked for.
				obj1.MinDate = FromDate;
				obj1.MaxDate = dtMax;
				obj1.StartTimeFrame = arrTimeFrame[0];
				obj1.EndTimeFrame = arrTimeFrame[1];

				// WeekDays and ConcurrentUsage are passed through unchanged from the caller's
				// options.
				obj1.WeekDays = DataObject.WeekDays;
				// The interval goes out in its stripped form, for example "60" rather than
				// "60minutes", because StrInterval was rewritten at the start.
				obj1.Interval = DataObject.StrInterval;
				obj1.SelectedTabName = DataObject.SelectedTabName;
				obj1.ConcurrentUsage = DataObject.BConcurrentUsage;

				// Each tab replaces exactly one filter field with its own item. The other fields
				// keep the shared selection, so a tab means "this item within the common filters".
				if (ItemName == "Features")
				{
					// Request values come from ItemList, not the description list, so for features
					// and servers the name sent and the tab title can differ.
					obj1.AppName = ItemList[iTabs].ToString();
				}
				else if (ItemName == "Feature Groups")
				{
					// Each other branch does the same for its own dimension. An ItemName that
					// matches none of them leaves the shared filters as they are.
					obj1.AppGroup = ItemList[iTabs].ToString();
				}
				else if (ItemName == "Servers")
				{
					obj1.ServerName = ItemList[iTabs].ToString();
				}
				else if (ItemName == "Server Groups")
				{
					obj1.ServerGroup = ItemList[iTabs].ToString();
				}
				else if (ItemName == "Users")
				{
					obj1.UserName = ItemList[iTabs].ToString();
				}
				else if (ItemName == "User Groups")
				{
					obj1.UserGroup = ItemList[iTabs].ToString();
				}
				else if (ItemName == "Hosts")
				{
					obj1.HostName = ItemList[iTabs].ToString();
				}
				else if (ItemName == "Host Groups")
				{
					obj1.HostGroup = ItemList[iTabs].ToString();
				}

				// With no filter at all there is nothing to ask the service for. The slot is
				// released and reused by the next item.
				if ((obj1.AppName == string.Empty) && (obj1.ServerName == string.Empty) && (obj1.UserName == string.Empty) && (obj1.HostName == string.Empty) && (obj1.AppGroup == string.Empty) && (obj1.ServerGroup == string.Empty) && (obj1.UserGroup == string.Empty) && (obj1.HostGroup == string.Empty))
				{
					tempChartCounter--;
					iexceptnew--;
					continue;
				}
				else
				{
					DataSet dsYear = new DataSet();
					// myDataSet is cleared before the call, so the previous item's tables are
					// never reused for this item.
					myDataSet = null;

					try
					{
						localhost.MyServiceClient client = new localhost.MyServiceClient();
						// The reply must hold at least two tables: usage rows in Tables[0] and
						// issued-licence rows in Tables[1]. With fewer tables the index throws,
						// and the catch below ends the run.
						myDataSet = client.GetDataForMinMaxAvgChart(obj1);

						// A single issued-licence row with an empty MaxLic is set to 0, so the
						// numeric conversions below do not fail on an empty string.
						if (myDataSet.Tables[1].Rows.Count == 1)
						{
							if ((String.IsNullOrEmpty(myDataSet.Tables[1].Rows[0]["MaxLic"].ToString())))
								myDataSet.Tables[1].Rows[0]["MaxLic"] = 0;
						}
						else if (myDataSet.Tables[1].Rows.Count > 1)
						{
							for (int j = 0; j < myDataSet.Tables[1].Rows.Count; j++)
							{
								// Issued rows whose timestamp is "0" cannot be placed on the time
								// axis and are deleted. AcceptChanges commits each deletion at
								// once, which shortens the row count while the loop is running.
								if (myDataSet.Tables[1].Rows[j]["dtDateTime"].ToString().Equals("0"))
								{
									myDataSet.Tables[1].Rows[j].Delete();
									myDataSet.AcceptChanges();
								}
							}
						}

						// An item with no usage rows produces no tab. Its name is collected for
						// one combined message after the loop, and the slot is reused.
						if (myDataSet.Tables[0].Rows.Count == 0)
						{
							BNoDataAvailable = true;
							// Names are quoted and joined with a comma and two spaces, for example
							// 'A',  'B'.
							if (strNoDataAvailable.ToString() == string.Empty)
								strNoDataAvailable = "'" + ItemDescList[iTabs].ToString() + "'";
							else
								strNoDataAvailable = strNoDataAvailable + ",  '" + ItemDescList[iTabs].ToString() + "'";
							tempChartCounter--;
							iexceptnew--;
							continue;
						}
						else
						{
							// The export table is stored under the same slot as the chart, named
							// after the item, so exporting a tab finds its data.
							Global.dtExportData[tempChartCounter] = new DataTable();
							// The empty DataTable is replaced at once, so the export slot refers
							// to the same table object the chart reads, and the rename below
							// renames that table too.
							Global.dtExportData[tempChartCounter] = myDataSet.Tables[0];
							Global.dtExportData[tempChartCounter].TableName = ItemDescList[iTabs].ToString();
							//Save the detailes of the chart in the DataObject
							DataObject.DrillDownInfoList.Insert(tempChartCounter, obj1);
						}
					}
					catch (Exception exp)
					{
						// This catch logs in both modes, while the catches further down only log
						// in scheduled runs and show a message in interactive ones.
						CGlobalLogging.Error(@"Error22", exp.Source + " " + exp.StackTrace + " " + exp.Message);
						if (objSchedule == null)
						{
							MessageBoxEx.Show(DataObject.ObjSender, exp.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
						}
						// A service failure aborts the whole run, including items not yet
						// processed, and returns an empty array.
						return new ChartControl[1001];
					}

					#endregion

					#region Getting the Maximum Licenses for chart setting
					// MaxLic: a group-wide issued total that replaces per-row values when
					// non-zero. CurrMaxLic: the largest issued value found. Sum_Max_Lic: the top
					// of the Y axis.
					long MaxLic = 0, CurrMaxLic = 0, Sum_Max_Lic = 0;
					try
					{
						// This second client is used only for the issued-total lookups in this
						// block.
						localhost.MyServiceClient client = new localhost.MyServiceClient();
						if (DataObject.SelectedTabName == "Group")
						{
							// For groups, the axis must fit both the highest usage and the highest
							// issued count, so it takes the larger of the two.
							Sum_Max_Lic = System.Convert.ToInt64(myDataSet.Tables[0].Compute("max(UsedLic)", string.Empty));
							// When issued rows exist, their highest MaxLic is the candidate;
							// otherwise the service is asked for the total directly.
							if (myDataSet.Tables[1].Rows.Count > 0)
							{
								// Unless the tabs are split by feature group, the request's
								// AppGroup is set back to the shared list. DrillDownInfoList holds
								// this same object, so the change shows there too.
								if (ItemName != "Feature Groups")
									obj1.AppGroup = strAppList;
								CurrMaxLic = System.Convert.ToInt64(myDataSet.Tables[1].Compute("max(MaxLic)", string.Empty));
							}
							else
							{
								string strTempApp = string.Empty;
								bool bTemp = false;
								// With no single feature chosen but a feature group given, the
								// service is asked by group list (flag true). Otherwise it is
								// asked by feature name.
								if (strTotalApp.Equals(string.Empty) && !strAppList.Equals(string.Empty))
								{
									strTempApp = strAppList;
									bTemp = true;
								}
								else
								{
									strTempApp = strTotalApp;
								}
								// The returned total becomes CurrMaxLic and can raise the Y axis
								// top just below.
								CurrMaxLic = client.GetMaxLicForDetailedTable(strTempApp, bTemp);
							}
							// Example: a highest usage of 40 and a highest issued count of 50 give
							// an axis top of 50; with usage at 60 the top stays 60.
							if (Sum_Max_Lic < CurrMaxLic)
							{
								Sum_Max_Lic = CurrMaxLic;
							}
						}
						else if (DataObject.SelectedTabName == "FeatureServer")
						{
							// On the FeatureServer tab the issued count is read from the usage
							// table's IssuedLic column, so CurrMaxLic and the axis top start out
							// equal.
							object objMax = (myDataSet.Tables[0].Compute("max(IssuedLic)", string.Empty));
							CurrMaxLic = System.Convert.ToInt64(objMax);
							Sum_Max_Lic = System.Convert.ToInt64(objMax);
						}
						// For a group selection, one issued total for the whole group replaces the
						// per-row issued values in the series below.
						if (DataObject.GroupName.Contains("Feature Groups"))
						{
							// When tabs are split by feature group the current item is asked for;
							// otherwise the shared list is. If GroupName names both group kinds,
							// the server-group call runs second and its total wins.
							MaxLic = client.GetAppGroupMaxLic(ItemName == "Feature Groups" ? ItemList[iTabs].ToString() : strAppList);
						}
						if (DataObject.GroupName.Contains("Server Groups"))
						{
							MaxLic = client.GetServGroupMaxLic(ItemName == "Server Groups" ? ItemList[iTabs].ToString() : strServerList);
						}
					}
					catch (Exception exp)
					{
						// A failure here does not stop the chart. It continues with whatever
						// totals were set, which can leave the Y axis top at 0.
						if (objSchedule == null)
						{
							MessageBoxEx.Show(DataObject.ObjSender, exp.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
						}
						else
							CGlobalLogging.Error(@"Error23", exp.Source + " " + exp.StackTrace + " " + exp.Message);
					}

					myChart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;
					myChart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
					myChart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0.00;
					// The axis top is exactly Sum_Max_Lic, and the step chosen next divides it
					// into about ten ticks.
					myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(Sum_Max_Lic);
					myChart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.AutomaticFill;
					// Y tick step: for a maximum of 100 or less the step is 10. Above that, it is
					// a tenth of the maximum rounded down to a multiple of 10. Example: 250 / 10 =
					// 25, 25 - 5 = 20. Below 10 the step is 1.
					if (Sum_Max_Lic >= 10)
					{
						// Max 80: 80 / 10 = 8, which rounds to 8 and is at most 10, so the step is
						// 10. Max 1234: 123.4 rounds to 123, 123 % 10 = 3, so the step is 120.
						if (Math.Round(myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10) <= 10)
						{
							myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 10;
						}
						else
						{
							double dbltemp = myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10;
							// Math.Round uses banker's rounding, so a tenth ending in .5 goes to
							// the even neighbour: a maximum of 115 gives 12 and then a step of 10.
							dbltemp = Math.Round(dbltemp);
							double dbltemp1 = dbltemp % 10;
							myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = dbltemp - dbltemp1;
						}
					}
					else
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1.0;
					#endregion

					// The line and area branches build the same seven series in the same order:
					// issued, max, avg, stddev, min, denials, denied users. Series[0] is always
					// "issued".
					if (!DataObject.BFillEffectChecked)
					{
						// ser is the issued line and Series[0]. The frame of its data labels is
						// kept so the colour blocks below can set its border.
						Xceed.Chart.Core.LineSeries ser = (LineSeries)myChart.Series.Add(SeriesType.Line);
						ser.Legend.Mode = SeriesLegendMode.DataPoints;
						// Data labels are off for every series, so values show only through the
						// lines, points and legend.
						ser.DataLabels.Mode = DataLabelsMode.None;
						ser.InflateMargins = false;
						Xceed.Chart.Standard.StandardFrame StandardFrame1forlabel = ser.DataLabels.Text.Backplane.StandardFrame;

						Xceed.Chart.Core.LineSeries ser1 = (LineSeries)myChart.Series.Add(SeriesType.Line);
						ser1.Legend.Mode = SeriesLegendMode.DataPoints;
						ser1.InflateMargins = false;
						
						ser1.LineWidth = (float)1;
						ser1.DataLabels.Mode = DataLabelsMode.None;
						
						Xceed.Chart.Core.LineSeries ser2 = (LineSeries)myChart.Series.Add(SeriesType.Line);
						ser2.Legend.Mode = SeriesLegendMode.DataPoints;
						ser2.InflateMargins = false;
						ser2.LineWidth = (float)1;
						ser2.DataLabels.Mode = DataLabelsMode.None;

						Xceed.Chart.Core.LineSeries ser3 = (LineSeries)myChart.Series.Add(SeriesType.Line);
						ser3.Legend.Mode = SeriesLegendMode.DataPoints;
						ser3.InflateMargins = false;
						ser3.LineWidth = (float)1;
						ser3.DataLabels.Mode = DataLabelsMode.None;

						Xceed.Chart.Core.LineSeries ser4 = (LineSeries)myChart.Series.Add(SeriesType.Line);
						ser4.Legend.Mode = SeriesLegendMode.DataPoints;
						ser4.InflateMargins = false;

						//Added the below lines to show the line style for Min and Max line style
						ser4.LineWidth = (float)10;
						ser4.DataLabels.Mode = DataLabelsMode.None;

						Xceed.Chart.Core.PointSeries serPoints = (PointSeries)myChart.Series.Add(SeriesType.Points);
						serPoints.Name = ItemDescList[iTabs].ToString() + "_Denials";
						serPoints.Size = (float).8;
						serPoints.DataLabels.Mode = DataLabelsMode.None;
						// Denials are drawn as rectangles and denied users as larger diamonds,
						// size 1.3 against 0.8.
						serPoints.PointStyle = PointStyle.Rectangle;

						Xceed.Chart.Core.PointSeries serPoints1 = (PointSeries)myChart.Series.Add(SeriesType.Points);
						serPoints1.Name = ItemDescList[iTabs].ToString() + "_DeniedUsers";
						serPoints1.Size = (float)1.3;
						serPoints1.DataLabels.Mode = DataLabelsMode.None;
						serPoints1.PointStyle = PointStyle.Diamond;
						
						// With BColorOn each series gets its own colour; with it off, every line
						// and point is drawn in black.
						if (DataObject.BColorOn == true)
						{
							ser.LineBorder.Color = System.Drawing.Color.Green;
							ser.LineFillEffect.SetSolidColor(System.Drawing.Color.Green);
							ser.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Green);
							StandardFrame1forlabel.Border.Color = System.Drawing.Color.CornflowerBlue;

							ser1.LineBorder.Color = System.Drawing.Color.Brown;
							ser1.LineFillEffect.SetSolidColor(System.Drawing.Color.Brown);
							ser1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Brown);

							ser4.LineBorder.Color = System.Drawing.Color.DarkOrange;
							ser4.LineFillEffect.SetSolidColor(System.Drawing.Color.DarkOrange);
							ser4.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.DarkOrange);

							ser2.LineBorder.Color = System.Drawing.Color.Blue;
							ser2.LineFillEffect.SetSolidColor(System.Drawing.Color.Blue);
							ser2.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Blue);

							ser3.LineBorder.Color = System.Drawing.Color.Chartreuse;
							ser3.LineFillEffect.SetSolidColor(System.Drawing.Color.Chartreuse);
							ser3.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Chartreuse);

							serPoints.PointBorder.Color = System.Drawing.Color.DarkBlue;
							serPoints.PointFillEffect.SetSolidColor(System.Drawing.Color.Yellow);
							serPoints.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Yellow);

							serPoints1.PointBorder.Color = System.Drawing.Color.DarkBlue;
							serPoints1.PointFillEffect.SetSolidColor(System.Drawing.Color.SkyBlue);
							serPoints1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SkyBlue);
						}
						else if (DataObject.BColorOn == false)
						{

							ser.LineBorder.Color = System.Drawing.Color.Black;
							ser.LineFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
							StandardFrame1forlabel.Border.Color = System.Drawing.Color.Black;

							ser1.LineBorder.Color = System.Drawing.Color.Black;
							ser1.LineFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							ser4.LineBorder.Color = System.Drawing.Color.Black;
							ser4.LineFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser4.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							ser2.LineBorder.Color = System.Drawing.Color.Black;
							ser2.LineFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser2.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							ser3.LineBorder.Color = System.Drawing.Color.Black;
							ser3.LineFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser3.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							serPoints.PointBorder.Color = System.Drawing.Color.Black;
							serPoints.PointFillEffect.SetSolidColor(System.Drawing.Color.Black);
							serPoints.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							serPoints1.PointBorder.Color = System.Drawing.Color.Black;
							serPoints1.PointFillEffect.SetSolidColor(System.Drawing.Color.Black);
							serPoints1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
						}

						// Call GetDataSeries to retrieve the default data series of each series.
						myChart.Series[0].GetDataSeries(DataSeriesMask.Values, DataSeriesMask.Colors, false);

						// The Y scale is set here again with the same values it got before the
						// branch.
						myChart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0.00;
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(Sum_Max_Lic);
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.AutomaticFill;

						// Duplicates are removed from the usage table, then the tables are swapped
						// back so that index 0 is usage data and index 1 is issued data again.
						// Every lookup below depends on that order.
						DataTable dt1 = myDataSet.Tables[1];
						DataTable dt2 = clsErrorLog.RemoveDuplicate(myDataSet.Tables[0]);
						// Trace: [usage, issued], remove index 0 gives [issued], add dt2 gives
						// [issued, dt2], remove index 0 gives [dt2], add dt1 gives [dt2, dt1].
						myDataSet.Tables.RemoveAt(0);
						myDataSet.Tables.Add(dt2);
						myDataSet.Tables.RemoveAt(0);
						myDataSet.Tables.Add(dt1);
						// If data starts on or before the week-aligned start, the axis begins at
						// the first data point instead, so early points are not cut off.
						if ((myDataSet.Tables[0] != null) && myDataSet.Tables[0].Rows.Count > 0 && (StrFromDate >= Convert.ToDateTime(myDataSet.Tables[0].Rows[0]["dtDateTime"])))
						{
							X = myChart.Axis(StandardAxis.PrimaryX).DateTimeScale;
							// The first row's date becomes the axis minimum, which can place it
							// earlier than the requested start.
							X.Min = (((Convert.ToDateTime(myDataSet.Tables[0].Rows[0]["dtDateTime"])).ToOADate()));
						}
						// tt is set for each row inside the try. If a row's date cannot be parsed,
						// the catch skips the rest of that row and the loop goes on.
						DateTime tt;
						tt = new DateTime();
						for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
						{
							try
							{
								tt = Convert.ToDateTime(myDataSet.Tables[0].Rows[i]["dtDateTime"].ToString());
								// Non-group tabs add their issued point inside this loop; group
								// tabs add it after the loop.
								if (DataObject.SelectedTabName != "Group")
								{
									// Example: 10 usage rows and 6 issued rows with MaxLic 0 give
									// issued points only for rows 0 to 5. A non-zero MaxLic adds a
									// point for every row without reading the issued table, as
									// long as that table has more than one row.
									if (myDataSet.Tables[1].Rows.Count > 1 && (MaxLic != 0 || myDataSet.Tables[1].Rows.Count > i))
									{
										// For non-group charts, usage row i is paired with issued
										// row i, so the two tables are assumed to be row-aligned.
										// With a single issued row, that value is repeated on
										// every timestamp.
										double temp = MaxLic == 0 ? Convert.ToDouble(myDataSet.Tables[1].Rows[i]["MaxLic"].ToString()) : Convert.ToDouble(MaxLic);
										ser.Values.Add(temp);
										ser.XValues.Add(tt.ToOADate());
									}
									else if (myDataSet.Tables[1].Rows.Count == 1)
									{
										double temp = MaxLic == 0 ? Convert.ToDouble(myDataSet.Tables[1].Rows[0]["MaxLic"].ToString()) : Convert.ToDouble(MaxLic);
										ser.Values.Add(temp);
										ser.XValues.Add(tt.ToOADate());
									}
								}
								else if (DataObject.SelectedTabName == "Group")
								{
									// A group with no issued rows draws a flat line at the largest
									// issued value, and only when that value is above zero.
									if (myDataSet.Tables[1].Rows.Count <= 0 && CurrMaxLic > 0)
									{
										// In this case CurrMaxLic is the total fetched from
										// GetMaxLicForDetailedTable, because Tables[1] has no
										// rows.
										ser.Values.Add(CurrMaxLic);
										ser.XValues.Add(tt.ToOADate());
									}
								}

								// The max-used line is read from the usage table's UsedLic, the
								// most licences in use in the slot.
								if (myDataSet.Tables[0].Rows.Count > i)
								{
									// Empty cells are skipped rather than plotted as zero, so a
									// series can hold fewer points than there are usage rows.
									if (myDataSet.Tables[0].Rows[i]["UsedLic"].ToString() != string.Empty)
									{
										ser1.Values.Add(Convert.ToDouble(myDataSet.Tables[0].Rows[i]["UsedLic"].ToString()));
										ser1.XValues.Add(tt.ToOADate());
									}
								}
								// Minimum, average and deviation follow the same empty-cell rule,
								// each adding its value together with the row's time.
								if (myDataSet.Tables[0].Rows[i]["MinLic"].ToString() != string.Empty)
								{
									ser4.Values.Add(Convert.ToDouble(myDataSet.Tables[0].Rows[i]["MinLic"].ToString()));
									ser4.XValues.Add(tt.ToOADate());
								}
								if (myDataSet.Tables[0].Rows[i]["AvgLic"].ToString() != string.Empty)
								{
									ser2.Values.Add(Convert.ToDouble(myDataSet.Tables[0].Rows[i]["AvgLic"].ToString()));
									ser2.XValues.Add(tt.ToOADate());
								}
								if (myDataSet.Tables[0].Rows[i]["StDLic"].ToString() != string.Empty)
								{
									ser3.Values.Add(Convert.ToDouble(myDataSet.Tables[0].Rows[i]["StDLic"].ToString()));
									ser3.XValues.Add(tt.ToOADate());
								}

								// Only non-zero denials are plotted, so the point series stay
								// sparse. Older result sets without these columns simply draw no
								// points.
								if (myDataSet.Tables[0].Columns.Contains("Denials"))
								{
									if ((Convert.ToInt32(myDataSet.Tables[0].Rows[i]["Denials"].ToString()) != 0))
									{
										// Denial counts are added as integers at the row's time; a
										// row with zero denials adds nothing.
										serPoints.Values.Add(Convert.ToInt32(myDataSet.Tables[0].Rows[i]["Denials"].ToString()));
										serPoints.XValues.Add(tt.ToOADate());
									}

									if ((Convert.ToInt32(myDataSet.Tables[0].Rows[i]["DeniedUsers"].ToString()) != 0))
									{
										serPoints1.Values.Add(Convert.ToInt32(myDataSet.Tables[0].Rows[i]["DeniedUsers"].ToString()));
										serPoints1.XValues.Add(tt.ToOADate());
									}
								}
							}
							catch (Exception exp)
							{
								// A failing row is reported and the loop continues, so an
								// interactive run can show one message box per bad row.
								if (objSchedule == null)
								{
									MessageBoxEx.Show(DataObject.ObjSender, exp.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
								}
								else
									CGlobalLogging.Error(@"Error24", exp.Source + " " + exp.StackTrace + " " + exp.Message);
							}
						}

						// For groups, the issued line is built after the main loop. Several issued
						// rows give their own timestamps. A single row is repeated at every usage
						// timestamp.
						if ((DataObject.SelectedTabName == "Group") && (myDataSet.Tables[1].Rows.Count > 0))
						{
							long temp = 0;
							if (myDataSet.Tables[1].Rows.Count > 1)
							{
								for (int i = 0; i < myDataSet.Tables[1].Rows.Count; i++)
								{
									string strTime = myDataSet.Tables[1].Rows[i]["dtDateTime"].ToString();
									// Each issued row gives one point, valued at the group total
									// when MaxLic is set and at the row's own MaxLic otherwise.
									temp = MaxLic == 0 ? Convert.ToInt64(myDataSet.Tables[1].Rows[i]["MaxLic"].ToString()) : MaxLic;
									ser.Values.Add(temp);
									if (!strTime.Equals("0"))
									{
										ser.XValues.Add(Convert.ToDateTime(myDataSet.Tables[1].Rows[i]["dtDateTime"].ToString()).ToOADate());
									}
								}
							}
							else
							{
								for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
								{
									temp = MaxLic == 0 ? Convert.ToInt64(myDataSet.Tables[1].Rows[0]["MaxLic"].ToString()) : MaxLic;
									ser.Values.Add(temp);
									ser.XValues.Add(Convert.ToDateTime(myDataSet.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
								}
							}
						}

						// BSuccess is set once the series are filled, even if some rows failed
						// inside the loop.
						DataObject.BSuccess = true;
						// These names are the legend texts for the five lines; the point series
						// keep the names set when they were created.
						ser.Name = "Issued licenses";
						ser.UseXValues = true;
						ser1.Name = "Max used licenses";
						ser1.UseXValues = true;
						ser4.Name = "Min used licenses";
						ser4.UseXValues = true;
						ser2.Name = "Avg used licenses";
						ser2.UseXValues = true;
						ser3.Name = "Standard deviation";
						ser3.UseXValues = true;
						myChart.Axis(StandardAxis.PrimaryX).Visible = true;

						// Hidden series also turn off X values. Hiding the issued line depends on
						// the inverse of BHideMaxLicChecked.
						ser.UseXValues = !DataObject.BHideMaxLicChecked;
						ser.Visible = !DataObject.BHideMaxLicChecked;

						// Both point series follow the single denials option, so denials and
						// denied users are shown or hidden together.
						serPoints.Visible = DataObject.BDenailsChecked;
						serPoints.UseXValues = DataObject.BDenailsChecked;
						serPoints1.Visible = DataObject.BDenailsChecked;
						serPoints1.UseXValues = DataObject.BDenailsChecked;

						// Each statistics line has its own on/off option on DataObject.
						ser4.Visible = DataObject.MinLine;
						ser4.UseXValues = DataObject.MinLine;
						ser1.Visible = DataObject.MaxLine;
						ser1.UseXValues = DataObject.MaxLine;
						ser2.Visible = DataObject.AvgLine;
						ser2.UseXValues = DataObject.AvgLine;
						ser3.Visible = DataObject.SDeviationLine;
						ser3.UseXValues = DataObject.SDeviationLine;

						// Smoothing applies only while the average line is shown.
						if (DataObject.AvgLine)
						{
							// A grouping above 1 replaces the average line with a moving average
							// over that many points. Its X values are swapped for block-averaged
							// times only when there are enough rows to fill at least one block.
							if (DataObject.AvgGrouping > 1)
							{
								FunctionCalculator Function = new FunctionCalculator();
								Function.Arguments.Clear();
								Function.Arguments.Add(ser2.Values);
								// The expression names ser2's own value series, so a grouping of 4
								// on a series named V reads AVERAGE(V;4).
								Function.Expression = "AVERAGE(" + ser2.Values.Name + ";" + DataObject.AvgGrouping.ToString() + ")";
								// Calculate returns a new series that replaces the average values,
								// while the other lines keep one point per usage row.
								ser2.Values = Function.Calculate();
								if (myDataSet.Tables[0].Rows.Count >= DataObject.AvgGrouping)
								{
									ser2.XValues.Clear();
									// GetxAxiseValues reads Tables[0], which after the swap is the
									// de-duplicated usage table, so its times come from the same
									// rows as the values.
									ser2.XValues = GetxAxiseValues(myDataSet, DataObject.AvgGrouping);
								}
							}
						}

					}
					else
					{

						// The area branch repeats the line branch step for step with AreaSeries,
						// so any change to how rows are read or series are filled has to be made
						// in both.
						Xceed.Chart.Core.AreaSeries ser = (AreaSeries)myChart.Series.Add(SeriesType.Area);
						ser.Legend.Mode = SeriesLegendMode.DataPoints;
						ser.DataLabels.Mode = DataLabelsMode.None;
						ser.InflateMargins = false;
						Xceed.Chart.Standard.StandardFrame StandardFrame1forlabel = ser.DataLabels.Text.Backplane.StandardFrame;

						Xceed.Chart.Core.AreaSeries ser1 = (AreaSeries)myChart.Series.Add(SeriesType.Area);
						ser1.Legend.Mode = SeriesLegendMode.DataPoints;                        
						ser1.InflateMargins = false;                        
						// Area border width 1 here plays the part LineWidth 1 plays in the line
						// branch.
						ser1.AreaBorder.Width = 1;
						ser1.DataLabels.Mode = DataLabelsMode.None;
						
						Xceed.Chart.Core.AreaSeries ser2 = (AreaSeries)myChart.Series.Add(SeriesType.Area);
						ser2.Legend.Mode = SeriesLegendMode.DataPoints;
						ser2.InflateMargins = false;
						ser2.AreaBorder.Width = 1;
						ser2.DataLabels.Mode = DataLabelsMode.None;

						Xceed.Chart.Core.AreaSeries ser3 = (AreaSeries)myChart.Series.Add(SeriesType.Area);
						ser3.Legend.Mode = SeriesLegendMode.DataPoints;
						ser3.InflateMargins = false;
						ser3.AreaBorder.Width = 1;
						ser3.DataLabels.Mode = DataLabelsMode.None;

						Xceed.Chart.Core.AreaSeries ser4 = (AreaSeries)myChart.Series.Add(SeriesType.Area);
						ser4.Legend.Mode = SeriesLegendMode.DataPoints;
						ser4.InflateMargins = false;
						ser4.DataLabels.Mode = DataLabelsMode.None;

						Xceed.Chart.Core.PointSeries serPoints = (PointSeries)myChart.Series.Add(SeriesType.Points);
						serPoints.Name = ItemDescList[iTabs].ToString() + "_Denials";
						serPoints.Size = (float).8;
						serPoints.DataLabels.Mode = DataLabelsMode.None;
						serPoints.PointStyle = PointStyle.Rectangle;

						Xceed.Chart.Core.PointSeries serPoints1 = (PointSeries)myChart.Series.Add(SeriesType.Points);
						serPoints1.Name = ItemDescList[iTabs].ToString() + "_DeniedUsers";
						serPoints1.Size = (float)1.3;
						serPoints1.DataLabels.Mode = DataLabelsMode.None;
						serPoints1.PointStyle = PointStyle.Diamond;

						if (DataObject.BColorOn == true)
						{
							ser.AreaBorder.Color = System.Drawing.Color.Green;
							ser.AreaFillEffect.SetSolidColor(System.Drawing.Color.Green);
							ser.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Green);
							StandardFrame1forlabel.Border.Color = System.Drawing.Color.CornflowerBlue;

							ser1.AreaBorder.Color = System.Drawing.Color.Brown;
							ser1.AreaFillEffect.SetSolidColor(System.Drawing.Color.Brown);
							ser1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Brown);

							ser4.AreaBorder.Color = System.Drawing.Color.DarkOrange;
							ser4.AreaFillEffect.SetSolidColor(System.Drawing.Color.DarkOrange);
							ser4.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.DarkOrange);

							ser2.AreaBorder.Color = System.Drawing.Color.Blue;
							ser2.AreaFillEffect.SetSolidColor(System.Drawing.Color.Blue);
							ser2.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Blue);

							ser3.AreaBorder.Color = System.Drawing.Color.Chartreuse;
							ser3.AreaFillEffect.SetSolidColor(System.Drawing.Color.Chartreuse);
							ser3.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Chartreuse);
						}
						else if (DataObject.BColorOn == false)
						{

							ser.AreaBorder.Color = System.Drawing.Color.Black;
							ser.AreaFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
							StandardFrame1forlabel.Border.Color = System.Drawing.Color.Black;

							ser1.AreaBorder.Color = System.Drawing.Color.Black;
							ser1.AreaFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							ser4.AreaBorder.Color = System.Drawing.Color.Black;
							ser4.AreaFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser4.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							ser2.AreaBorder.Color = System.Drawing.Color.Black;
							ser2.AreaFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser2.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							ser3.AreaBorder.Color = System.Drawing.Color.Black;
							ser3.AreaFillEffect.SetSolidColor(System.Drawing.Color.Black);
							ser3.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							serPoints.PointBorder.Color = System.Drawing.Color.Black;
							serPoints.PointFillEffect.SetSolidColor(System.Drawing.Color.Black);
							serPoints.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);

							serPoints1.PointBorder.Color = System.Drawing.Color.Black;
							serPoints1.PointFillEffect.SetSolidColor(System.Drawing.Color.Black);
							serPoints1.Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
						}

						// Call GetDataSeries to retrieve the default data series of each series.
						myChart.Series[0].GetDataSeries(DataSeriesMask.Values, DataSeriesMask.Colors, false);
						myChart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0.00;
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(Sum_Max_Lic);
						myChart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.AutomaticFill;
						// The same swap as in the line branch leaves the de-duplicated usage table
						// at index 0 and the issued table at index 1.
						DataTable dt1 = myDataSet.Tables[1];
						DataTable dt2 = clsErrorLog.RemoveDuplicate(myDataSet.Tables[0]);
						myDataSet.Tables.RemoveAt(0);
						myDataSet.Tables.Add(dt2);
						myDataSet.Tables.RemoveAt(0);
						myDataSet.Tables.Add(dt1);
						// As in the line branch, data that starts at or before the aligned start
						// moves the axis minimum to the first row.
						if ((myDataSet.Tables[0] != null) && myDataSet.Tables[0].Rows.Count > 0 && (StrFromDate >= Convert.ToDateTime(myDataSet.Tables[0].Rows[0]["dtDateTime"])))
						{
							X = myChart.Axis(StandardAxis.PrimaryX).DateTimeScale;
							X.Min = (((Convert.ToDateTime(myDataSet.Tables[0].Rows[0]["dtDateTime"])).ToOADate()));
						}

						DateTime tt;
						tt = new DateTime();
						// The row loop applies the line branch's rules unchanged; only the error
						// code it logs differs.
						for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
						{
							try
							{
								tt = Convert.ToDateTime(myDataSet.Tables[0].Rows[i]["dtDateTime"].ToString());
								if (DataObject.SelectedTabName != "Group")
								{
									if (myDataSet.Tables[1].Rows.Count > 1 && (MaxLic != 0 || myDataSet.Tables[1].Rows.Count > i))
									{
										double temp = MaxLic == 0 ? Convert.ToDouble(myDataSet.Tables[1].Rows[i]["MaxLic"].ToString()) : Convert.ToDouble(MaxLic);
										ser.Values.Add(temp);
										ser.XValues.Add(tt.ToOADate());
									}
									else if (myDataSet.Tables[1].Rows.Count == 1)
									{
										double temp = MaxLic == 0 ? Convert.ToDouble(myDataSet.Tables[1].Rows[0]["MaxLic"].ToString()) : Convert.ToDouble(MaxLic);
										ser.Values.Add(temp);
										ser.XValues.Add(tt.ToOADate());
									}
								}
								else if (DataObject.SelectedTabName == "Group")
								{
									if (myDataSet.Tables[1].Rows.Count <= 0 && CurrMaxLic > 0)
									{
										ser.Values.Add(CurrMaxLic);
										ser.XValues.Add(tt.ToOADate());
									}
								}
								if (myDataSet.Tables[0].Rows.Count > i)
								{
									if (myDataSet.Tables[0].Rows[i]["UsedLic"].ToString() != string.Empty)
									{
										ser1.Values.Add(Convert.ToDouble(myDataSet.Tables[0].Rows[i]["UsedLic"].ToString()));
										ser1.XValues.Add(tt.ToOADate());
									}
								}
								if (myDataSet.Tables[0].Rows[i]["MinLic"].ToString() != string.Empty)
								{
									ser4.Values.Add(Convert.ToDouble(myDataSet.Tables[0].Rows[i]["MinLic"].ToString()));
									ser4.XValues.Add(tt.ToOADate());
								}
								if (myDataSet.Tables[0].Rows[i]["AvgLic"].ToString() != string.Empty)
								{
									ser2.Values.Add(Convert.ToDouble(myDataSet.Tables[0].Rows[i]["AvgLic"].ToString()));
									ser2.XValues.Add(tt.ToOADate());
								}
								if (myDataSet.Tables[0].Rows[i]["StDLic"].ToString() != string.Empty)
								{
									ser3.Values.Add(Convert.ToDouble(myDataSet.Tables[0].Rows[i]["StDLic"].ToString()));
									ser3.XValues.Add(tt.ToOADate());
								}
								if (myDataSet.Tables[0].Columns.Contains("Denials"))
								{
									if ((Convert.ToInt32(myDataSet.Tables[0].Rows[i]["Denials"].ToString()) != 0))
									{
										serPoints.Values.Add(Convert.ToInt32(myDataSet.Tables[0].Rows[i]["Denials"].ToString()));
										serPoints.XValues.Add(tt.ToOADate());
									}

									if ((Convert.ToInt32(myDataSet.Tables[0].Rows[i]["DeniedUsers"].ToString()) != 0))
									{
										serPoints1.Values.Add(Convert.ToInt32(myDataSet.Tables[0].Rows[i]["DeniedUsers"].ToString()));
										serPoints1.XValues.Add(tt.ToOADate());
									}
								}
							}
							catch (Exception exp)
							{
								if (objSchedule == null)
								{
									MessageBoxEx.Show(DataObject.ObjSender, exp.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
								}
								else
									CGlobalLogging.Error(@"Error25", exp.Source + " " + exp.StackTrace + " " + exp.Message);
							}
						}

						// Group issued points are added after the row loop here as well: one per
						// issued row, or one per usage row when there is a single total.
						if ((DataObject.SelectedTabName == "Group") && (myDataSet.Tables[1].Rows.Count > 0))
						{
							long temp = 0;
							if (myDataSet.Tables[1].Rows.Count > 1)
							{
								for (int i = 0; i < myDataSet.Tables[1].Rows.Count; i++)
								{
									string strTime = myDataSet.Tables[1].Rows[i]["dtDateTime"].ToString();
									temp = MaxLic == 0 ? Convert.ToInt64(myDataSet.Tables[1].Rows[i]["MaxLic"].ToString()) : MaxLic;
									ser.Values.Add(temp);
									if (!strTime.Equals("0"))
									{
										ser.XValues.Add(Convert.ToDateTime(myDataSet.Tables[1].Rows[i]["dtDateTime"].ToString()).ToOADate());
									}
								}
							}
							else
							{
								for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
								{
									temp = MaxLic == 0 ? Convert.ToInt64(myDataSet.Tables[1].Rows[0]["MaxLic"].ToString()) : MaxLic;
									ser.Values.Add(temp);
									ser.XValues.Add(Convert.ToDateTime(myDataSet.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
								}
							}
						}

						// Names, visibility and the smoothed average are then set the same way as
						// in the line branch.
						DataObject.BSuccess = true;
						ser.Name = "Issued licenses";
						ser.UseXValues = true;
						ser1.Name = "Max used licenses";
						ser1.UseXValues = true;
						ser4.Name = "Min used licenses";
						ser4.UseXValues = true;
						ser2.Name = "Avg used licenses";
						ser2.UseXValues = true;
						ser3.Name = "Standard deviation";
						ser3.UseXValues = true;
						myChart.Axis(StandardAxis.PrimaryX).Visible = true;

						ser.Visible = !DataObject.BHideMaxLicChecked;
						ser.UseXValues = !DataObject.BHideMaxLicChecked;

						serPoints.Visible = DataObject.BDenailsChecked;
						serPoints.UseXValues = DataObject.BDenailsChecked;
						serPoints1.Visible = DataObject.BDenailsChecked;
						serPoints1.UseXValues = DataObject.BDenailsChecked;

						ser4.Visible = DataObject.MinLine;
						ser4.UseXValues = DataObject.MinLine;
						ser1.Visible = DataObject.MaxLine;
						ser1.UseXValues = DataObject.MaxLine;
						ser2.Visible = DataObject.AvgLine;
						ser2.UseXValues = DataObject.AvgLine;
						ser3.Visible = DataObject.SDeviationLine;
						ser3.UseXValues = DataObject.SDeviationLine;

						if (DataObject.AvgLine)
						{
							if (DataObject.AvgGrouping > 1)
							{
								FunctionCalculator Function = new FunctionCalculator();
								Function.Arguments.Clear();
								Function.Arguments.Add(ser2.Values);
								Function.Expression = "AVERAGE(" + ser2.Values.Name + ";" + DataObject.AvgGrouping.ToString() + ")";
								ser2.Values = Function.Calculate();
								if (myDataSet.Tables[0].Rows.Count >= DataObject.AvgGrouping)
								{
									ser2.XValues.Clear();
									ser2.XValues = GetxAxiseValues(myDataSet, DataObject.AvgGrouping);
								}
							}
						}
					}
					// Tabs are created only interactively. Scheduled runs save images instead.
					if (objSchedule == null)
					{
						// The cast to object compares the reference itself, so no == operator
						// defined on the tab control's type takes part in the null test.
						if ((object)DataObject.tabControl != null)
						{
							// The first chart produced in this run replaces the tab already at its
							// slot. Later charts only add tabs.
							if (iexceptnew <= 0)
							{
								DataObject.tabControl.Tabs.RemoveAt(tempChartCounter);
							}
							// CreateTab adds a tab titled with the item's display name, and the
							// lines below reach it by slot index, so tab order must match slot
							// order.
							DataObject.tabControl.CreateTab(ItemDescList[iTabs].ToString());
							DevComponents.DotNetBar.TabItem tabitem = new DevComponents.DotNetBar.TabItem();
							tabitem.Name = ItemList[iTabs].ToString();
							tabitem.Text = intChartCounter.ToString();
							// ImageIndex 0 gives the new tab the first image in the control's
							// image list.
							DataObject.tabControl.Tabs[tempChartCounter].ImageIndex = 0;
							// The chart is placed in the tab's attached panel, where
							// DockStyle.Fill sizes it to the tab.
							DataObject.tabControl.Tabs[tempChartCounter].AttachedControl.Controls.Add(CurrentCharts[tempChartCounter]);
						}
					}

					myChart.Axis(StandardAxis.PrimaryX).Visible = true;
					// Legends[0] is the control's default legend; with SeriesLegendMode.DataPoints
					// set above, it lists each series' data points.
					Xceed.Chart.Core.Legend legend = CurrentCharts[tempChartCounter].Legends[0];
					legend.Data.TextProps.TextType = TextType.TypeTrueType;
					legend.HorizontalMargin = 97;
					legend.VerticalMargin = 15;
					//For the Title color change from Registry
					RegistryKey rkTitlecolor = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\SetTitleColor");
					RegistryKey rkAxiscolor = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\SetAxisColors");
					if (rkTitlecolor != null)
					{
						// Convert.ToInt32 turns a missing value into 0, which keeps the default
						// title colour.
						int AxisTitle = System.Convert.ToInt32(rkTitlecolor.GetValue("iTitleColor"));
						if (AxisTitle != 0)
						{
							clTitle.TextProps.FillEffect.Color = Color.FromArgb(AxisTitle);
						}
						else
						{
							clTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157); ;
						}

					}
					else
					{
						clTitle.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
					}
					if (rkAxiscolor != null)
					{
						// The value is read from the registry once for the test and once more for
						// each of the six targets.
						if (System.Convert.ToInt32(rkAxiscolor.GetValue("iAxisColor")) != 0)
						{
							// One stored colour is applied to both axis captions, the created-on
							// label, the tick labels of both axes and the legend text.
							cl2.TextProps.FillEffect.Color = Color.FromArgb(System.Convert.ToInt32(rkAxiscolor.GetValue("iAxisColor")));
							cl3.TextProps.FillEffect.Color = Color.FromArgb(System.Convert.ToInt32(rkAxiscolor.GetValue("iAxisColor")));
							cl4.TextProps.FillEffect.Color = Color.FromArgb(System.Convert.ToInt32(rkAxiscolor.GetValue("iAxisColor")));
							myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(System.Convert.ToInt32(rkAxiscolor.GetValue("iAxisColor")));
							myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(System.Convert.ToInt32(rkAxiscolor.GetValue("iAxisColor")));
							legend.Data.TextProps.FillEffect.Color = Color.FromArgb(System.Convert.ToInt32(rkAxiscolor.GetValue("iAxisColor")));
						}
						else
						{
							cl2.TextProps.FillEffect.Color = Color.Black;
							cl3.TextProps.FillEffect.Color = Color.Black;
							cl4.TextProps.FillEffect.Color = Color.Black;
							myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
							myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
							legend.Data.TextProps.FillEffect.Color = Color.Black;
						}

					}
					else
					{
						cl2.TextProps.FillEffect.Color = Color.Black;
						cl3.TextProps.FillEffect.Color = Color.Black;
						cl4.TextProps.FillEffect.Color = Color.Black;
						myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
						myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
						legend.Data.TextProps.FillEffect.Color = Color.Black;
					}

					// These flags are set again after each chart that is produced, so they
					// describe the most recent one.
					DataObject.BSuccess = true;
					DataObject.BFirstChartReturn = false;
					DataObject.BSecondChartReturn = false;

					//Save image to file
					if (Global.bAutoChart)
					{
						if (CurrentCharts[tempChartCounter] != null)
						{
							CurrentCharts[tempChartCounter].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, CurrentCharts[tempChartCounter].Charts[0]);
						}
						new CommonMethosService().SaveImage(CurrentCharts[tempChartCounter], DataObject, objSchedule);
					}
				}
			}
			if (!Global.bAutoChart)
			{
				// Clearing uses the current slot, which after skips is the one a skipped item
				// would have taken.
				if (BNoDataAvailable == true)
				{
					// A single message lists every item that had no usage rows, shown once after
					// all tabs are built.
					MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + strNoDataAvailable.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
					if (CurrentCharts[tempChartCounter] != null)
						CurrentCharts[tempChartCounter].Clear();
				}
			}
			// Applies saved display settings to every chart from the first slot of this run up to
			// the first empty slot. Skipped items leave no gap, so the stop is reached only after
			// the last chart.
			for (int ii = iFirstChart; ii < CurrentCharts.Length; ii++)
			{
				if (CurrentCharts[ii] == null)
				{
					break;
				}
				// ApplySeeting returns the chart to use, so its result replaces Charts[0] in the
				// control.
				CurrentCharts[ii].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, CurrentCharts[ii].Charts[0]);
			}
			// Slots before the start slot hold whatever RemoveTabItem returned; slots after the
			// last chart stay null.
			return CurrentCharts;
		}

		/// <summary>
		/// Chooses which dimension is split into one tab per entry. The other chosen dimensions are
		/// folded into the title. Generally, the dimension with more than one entry, or at least as
		/// many entries as the other, wins. In three-way cases, features or feature groups are
		/// checked first, then servers, then the last dimension.
		/// </summary>
		private void GetSelectedItem(string strName, DataObject DataObject)
		{
			// Title parts are cleared so a combination that matches no case leaves no text from a
			// previous call. ItemList keeps its last value in that case.
			TitlePart1 = string.Empty; TitlePart2 = string.Empty; TitlePart3 = string.Empty;
			// The case labels must equal GroupName exactly, including spacing and the order of the
			// dimensions, so a label built in any other order matches nothing.
			switch (strName)
			{
				case "Features - User Groups":
					// Example: 1 feature and 3 user groups fail both tests, since 1 > 1 and 1 >= 3
					// are both false, so three user-group tabs are made, each titled with the one
					// feature.
					if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.UserGroupList.Count))
					{
						// Both lists are assigned by reference to DataObject's lists, not copied,
						// so an edit to either one shows in DataObject as well.
						ItemList = DataObject.AppNameList;
						ItemDescList = DataObject.AppNameDescList;
						// ItemName must be one of the exact labels the request builder compares
						// against; a new label here needs a matching branch there.
						ItemName = "Features";
						TitlePart1 = "Features: ";
						// The singular or plural label is chosen by whether the title text
						// contains a comma, meaning several names were picked.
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
						ItemList = DataObject.UserGroupList;
						// Groups, users and hosts have no separate display list, so the same list
						// serves as both value and description.
						ItemDescList = DataObject.UserGroupList;
						ItemName = "User Groups";
						TitlePart1 = "User Groups: ";
						// appDescName holds the feature display text, so a title reads, for
						// example, "User Groups: G1 - Feature: F1".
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
				// Features are split unless there is at most one feature and more host groups than
				// features. In that case host groups are split, with the feature in the title.
				case "Features - Host Groups":
					if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.HostGroupList.Count))
					{
						ItemList = DataObject.AppNameList;
						ItemDescList = DataObject.AppNameDescList;
						ItemName = "Features";
						TitlePart1 = "Features: ";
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
				// A tie goes to features: 1 feature and 1 server give one feature tab with the
				// server named in the title.
				case "Servers - Features":
					if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count))
					{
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
					}
					else if (DataObject.ServerNameList.Count > 0)
					{
						// Servers have their own description list, so tab titles show server
						// display names while the requests send the ItemList values.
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
				// Example: 1 feature and 4 server groups give four server-group tabs, the first
				// titled "Server Groups: G1 - Feature: F1".
				case "Server Groups - Features":
					if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count))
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
				case "Servers - Features - User Groups":
					// Features win only when there are several of them, or when there are at least
					// as many as servers and both lists are non-empty. Otherwise servers or the
					// third dimension are split.
					if ((DataObject.AppNameList.Count > 1) || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
					{
						// Inside the feature branch, user groups win only over a single feature
						// with more user groups: 1 feature, 1 server and 2 user groups give two
						// user-group tabs.
						if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.UserGroupList.Count))
						{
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
							// Here the feature and the server both go into the title, as
							// TitlePart2 and TitlePart3.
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
					else if ((DataObject.ServerNameList.Count > 1) || (DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count))
					{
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
				// This uses the same three-way order as the user-group case, with host groups as
				// the third dimension: features first, then servers, then host groups.
				case "Servers - Features - Host Groups":
					if ((DataObject.AppNameList.Count > 1) || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
					{
						if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.HostGroupList.Count))
						{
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
							// A single feature with more host groups hands the split to host
							// groups, and both the feature and the server go into the title.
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
					else if ((DataObject.ServerNameList.Count > 1) || (DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count))
					{
						// Servers are split here when features did not win; the features and the
						// host groups both move into the title.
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
				// Feature groups have no separate description list, so their text is both the
				// request value and the tab title. A tie goes to feature groups.
				case "Feature Groups - User Groups":
					if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count))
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
						// One feature group facing more user groups makes user-group tabs titled
						// with the feature group text.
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
					}
					break;
				// Same rule as the user-group pairing but with host groups: 1 feature group and 3
				// host groups give three host-group tabs.
				case "Feature Groups - Host Groups":
					if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count))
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
				// Several feature groups always win: 2 feature groups beat 5 servers because 2 >
				// 1, and each tab lists the servers in its title.
				case "Servers - Feature Groups":
					if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count))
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
						// Servers are split only when there is at most one feature group and more
						// servers than feature groups; their titles come from ServerNameDescList.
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
				// Both sides are groups without description lists, so values and titles are the
				// same strings whichever side wins.
				case "Server Groups - Feature Groups":
					if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count))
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
				// Three-way group rule: feature groups first, then server groups, then user
				// groups. The feature-group branch needs both group lists non-empty unless there
				// are several feature groups.
				case "Server Groups - Feature Groups - User Groups":
					if ((DataObject.AppGroupList.Count > 1) || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
					{
						// Example: 1 feature group, 1 server group and 2 user groups pass the
						// outer test but fail this one, so the two user groups are split.
						if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count))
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
					else if ((DataObject.ServerGroupList.Count > 1) || (DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count))
					{
						// Server groups win when feature groups lost and there are several server
						// groups or at least as many as user groups, for example 0 feature groups
						// and 2 server groups.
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
						// The fallback takes user groups without checking their count, so an empty
						// list gives no tabs.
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
				// The same three-way group rule applies, with host groups as the third dimension.
				case "Server Groups - Feature Groups - Host Groups":
					if ((DataObject.AppGroupList.Count > 1) || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
					{
						if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count))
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
							// A single feature group and server group facing more host groups are
							// split by host group.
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
					else if ((DataObject.ServerGroupList.Count > 1) || (DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count))
					{
						// Server-group tabs carry both the feature groups and the host groups in
						// the title.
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
				// Servers against user groups: servers win when there are two or more, or at least
				// as many as user groups, so 1 server and 1 user group give one server tab.
				case "Servers - User Groups":
					if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count))
					{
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
						// User groups win only over at most one server facing more user groups,
						// and there must be at least one user group.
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
				// The same two-way rule applies to servers against host groups.
				case "Servers - Host Groups":
					if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count))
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
				// Server groups against user groups, both plain group lists: 1 server group and 2
				// user groups give two user-group tabs titled with the server group.
				case "Server Groups - User Groups":
					if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count))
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
				// Server groups against host groups follow the same two-way rule.
				case "Server Groups - Host Groups":
					if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count))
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
				// Users come from ArlUsers, a plain list used as both value and title, and each
				// user tab sends its name as the UserName filter.
				case "Features - Users":
					if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlUsers.Count))
					{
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
						// Example: 1 feature and 3 users give three user tabs, the first titled
						// "Users: U1 - Feature: F1".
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
				// Three-way rule with single users: features first, then servers, then users, with
				// the same non-empty checks as the user-group version.
				case "Servers - Features - Users":
					if ((DataObject.AppNameList.Count > 1) || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
					{
						if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlUsers.Count))
						{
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
							// A single feature and server facing more users are split by user,
							// with the feature and the server in the title.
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
					else if ((DataObject.ServerNameList.Count > 1) || (DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count))
					{
						// Servers win when features lost and there are several servers or at least
						// as many servers as users.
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
						// The user fallback checks no count, so an empty user list builds nothing.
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
				// This is like the server version, except the second dimension is server groups,
				// titled from ServerGroupTitle rather than serverDescName.
				case "Server Groups - Features - Users":
					if ((DataObject.AppNameList.Count > 1) || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
					{
						if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlUsers.Count))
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
							// User tabs here take the feature from appDescName and the server
							// groups from ServerGroupTitle for the title.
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
					else if ((DataObject.ServerGroupList.Count > 1) || (DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count))
					{
						// Server-group tabs list both the features and the users in the title.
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
				// Feature groups against users: several feature groups always win, while 1 feature
				// group and 2 users give two user tabs titled with the feature group.
				case "Feature Groups - Users":
					if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count))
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
				// Three-way rule with feature groups, single servers and users, preferred in that
				// order.
				case "Servers - Feature Groups - Users":
					if ((DataObject.AppGroupList.Count > 1) || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
					{
						if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count))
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
							// Users are split when a single feature group and a single server face
							// more users.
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
					else if ((DataObject.ServerNameList.Count > 1) || (DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count))
					{
						// Server tabs take their titles from ServerNameDescList and list the
						// feature groups and users.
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
				// Three-way rule with feature groups, server groups and users, preferred in that
				// order.
				case "Server Groups - Feature Groups - Users":
					if ((DataObject.AppGroupList.Count > 1) || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
					{
						if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count))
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
							// One feature group and one server group facing two or more users give
							// user tabs.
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
					else if ((DataObject.ServerGroupList.Count > 1) || (DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count))
					{
						// Server-group tabs are made when feature groups lost, for example with no
						// feature groups and two server groups.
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
				// Servers against users under the two-way rule; this case omits braces, but the
				// logic matches the others.
				case "Servers - Users":
					if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count))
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
				// Server groups against users follow the same two-way rule.
				case "Server Groups - Users":
					if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count))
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
				// Features against hosts: ArlHosts is a plain list used as both value and title,
				// and each host tab sends its name as the HostName filter.
				case "Features - Hosts":
					if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlHosts.Count))
					{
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
				// Three-way rule with features, servers and single hosts, preferred in that order.
				case "Servers - Features - Hosts":
					if ((DataObject.AppNameList.Count > 1) || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
					{
						if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlHosts.Count))
						{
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
							// One feature and one server facing more hosts give host tabs, with
							// the feature and the server in the title.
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
					else if ((DataObject.ServerNameList.Count > 1) || (DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count))
					{
						// Server tabs are made when features lost, for example with 0 features, 3
						// servers and 1 host.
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
				// Three-way rule with features, server groups and hosts, preferred in that order.
				case "Server Groups - Features - Hosts":
					if ((DataObject.AppNameList.Count > 1) || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
					{
						if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ArlHosts.Count))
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
					else if ((DataObject.ServerGroupList.Count > 1) || (DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count))
					{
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
				// Feature groups against hosts follow the two-way rule, and a tie goes to feature
				// groups.
				case "Feature Groups - Hosts":
					if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count))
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
				// Three-way rule with feature groups, servers and hosts, preferred in that order.
				case "Servers - Feature Groups - Hosts":
					if ((DataObject.AppGroupList.Count > 1) || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
					{
						if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count))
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
					else if ((DataObject.ServerNameList.Count > 1) || (DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count))
					{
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
				// Three-way rule with feature groups, server groups and hosts, preferred in that
				// order.
				case "Server Groups - Feature Groups - Hosts":
					if ((DataObject.AppGroupList.Count > 1) || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
					{
						if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count))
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
					else if ((DataObject.ServerGroupList.Count > 1) || (DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count))
					{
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
				// Servers against hosts under the two-way rule: 2 servers and 5 hosts are still
				// split by server, because 2 > 1.
				case "Servers - Hosts":
					if (DataObject.ServerNameList.Count > 1 || (DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count))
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
				// Server groups against hosts follow the same two-way rule.
				case "Server Groups - Hosts":
					if (DataObject.ServerGroupList.Count > 1 || (DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count))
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
						ItemList = DataObject.ArlHosts;
						ItemDescList = DataObject.ArlHosts;
						ItemName = "Hosts";
						TitlePart1 = "Hosts: ";
						if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
							TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
						else
							TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
					}
					break;
				// Three-way rule with feature groups, servers and host groups. The fallback takes
				// host groups without a count check.
				case "Servers - Feature Groups - Host Groups":
					if ((DataObject.AppGroupList.Count > 1) || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
					{
						if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count))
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
					else if ((DataObject.ServerNameList.Count > 1) || (DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count))
					{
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
				// Three-way rule with features, server groups and host groups, preferred in that
				// order.
				case "Server Groups - Features - Host Groups":
					if ((DataObject.AppNameList.Count > 1) || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
					{
						if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.HostGroupList.Count))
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
					else if ((DataObject.ServerGroupList.Count > 1) || (DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count))
					{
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
			}
		}

		/// <summary>
		/// Averages the X positions (OLE dates) of each full block of Avg rows, to match the
		/// moving-average values. A trailing partial block is dropped. Example: Avg 3 over 7 rows
		/// gives 2 values (rows 1–3 and 4–6).
		/// </summary>
		public Xceed.Chart.Core.DataSeries GetxAxiseValues(DataSet dsYear, int Avg)
		{
			// Sum collects the OLE dates of the current block and is reset after each block is
			// added.
			double Sum = 0;
			// The series is created for X values, so the builder can assign it directly to
			// ser2.XValues.
			Xceed.Chart.Core.DataSeries dataSeries = new Xceed.Chart.Core.DataSeries(DataSeriesType.Double, "xAxisValues", DataSeriesMask.XValues);
			try
			{
				// k is always i + 1. The builder calls this only with a grouping above 1, so the
				// modulo never divides by zero.
				for (int i = 0, k = 1; i < dsYear.Tables[0].Rows.Count; i++, k++)
				{
					// Dates are parsed from their text with the current culture, the same way the
					// builder reads this column.
					DateTime dt = Convert.ToDateTime(dsYear.Tables[0].Rows[i]["dtDateTime"].ToString());
					Sum = Sum + dt.ToOADate();
					// k counts from 1, so a block closes on every Avg-th row.
					if (k % Avg == 0)
					{
						// Example: Avg 3 with times t1, t2 and t3 adds (t1 + t2 + t3) / 3, which
						// equals t2 when the rows are evenly spaced.
						Sum = Sum / Avg;
						dataSeries.Add(Sum);
						Sum = 0;
					}
				}
				return dataSeries;
			}
			catch (Exception)
			{
				// If a date cannot be parsed, a single DBNull entry is added after whatever was
				// already collected, instead of letting the error reach the chart code.
				dataSeries.Add(System.DBNull.Value);
				return dataSeries;
			}
		}
	}
}
