/*
 * Builds the continuous used-licence chart for one tab. The short overload either records this
 * class for the auto-chart path or calls the full overload with no schedule. The full overload
 * reads filter choices from the shared DataObject and asks the chart service for usage rows (table
 * 0) and issued-licence rows (table 1). It then draws them, with zero points filling time gaps,
 * into the chart control at the current tab index. Axis ranges come from the date span and the
 * largest licence count, and colours come from per-user registry values. Results travel back
 * through DataObject flags, Global.dtExportData and the returned array, and scheduled runs save
 * text or an image instead of showing dialogs.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using MessageBoxEx = DevComponents.DotNetBar.MessageBoxEx;

namespace SoldeVo
{
	/// <summary>
	/// Keeps no state of its own; each call works on the DataObject passed in, the Global fields,
	/// the registry and the chart controls it returns.
	/// </summary>
	public class ClsContinuous
	{
		/// <summary>
		/// Sets the chart library's static license key as given whenever an instance is created,
		/// before any of this instance's methods configures a chart.
		/// </summary>
		public ClsContinuous()
		{
			Licenser.LicenseKey = "CHZ25QU9HKONHFL7W0T";
		}

		/// <summary>
		/// Entry point without a schedule. In auto-chart mode nothing is drawn here: the class name
		/// goes into DataObject.ChartClsToCall and a one-slot array holding null comes back.
		/// Otherwise the full overload runs interactively, with dialogs shown and the tab renamed.
		/// </summary>
		public ChartControl[] ContinuousChart(DataObject DataObject)
		{
			// Global.bAutoChart is read on every call, so switching it changes which path the next
			// call takes.
			if (Global.bAutoChart)
			{
				DataObject.ChartClsToCall = "ClsContinuous";
				return new ChartControl[1];
			}
			// Passing null as the schedule is what marks the run as interactive throughout the
			// full overload.
			return ContinuousChart(DataObject, null);
		}

		/// <summary>
		/// Returns a 1001-slot chart array whose slot iTabInd holds the drawn chart. objSchedule
		/// null means an interactive run; non-null means a scheduled one, which skips the size and
		/// no-data dialogs and saves its output. Failures are logged and the array is still
		/// returned, with status left in DataObject.BSuccess, BReturn, BFirstChartReturn,
		/// BSecondChartReturn and IMaxLic.
		/// </summary>
		public ChartControl[] ContinuousChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
		{
			// Every filter and title string starts empty, not null, so the IndexOf, Split and
			// equality checks below still work for fields that the selected tab does not set.
			string appName = string.Empty;
			string serverName = string.Empty;
			string userName = string.Empty;
			string hostName = string.Empty;
			string appGroup = string.Empty;
			string serverGroup = string.Empty;
			string userGroup = string.Empty;
			string hostGroup = string.Empty;
			string appNameTitle = string.Empty;
			string serverNameTitle = string.Empty;
			string TitleString = string.Empty;
			string TitleStringFeature = string.Empty;
			string TitleStringServer = string.Empty;
			string TitleStringSub = string.Empty;
			// One slot per possible tab. This array is replaced by the one RemoveTabItem returns
			// before any slot is drawn into.
			ChartControl[] ofChartReturn = new ChartControl[1001];
			try
			{
				// The selected tab decides which DataObject fields feed the service filter.
				// FeatureServer supplies only feature and server names plus their FS group lists,
				// while Group supplies all eight filters. Any other tab name leaves every filter
				// empty, which later makes the method clear the chart and return before any
				// service call.
				if (DataObject.SelectedTabName == "FeatureServer")
				{
					appName = DataObject.AppName;
					serverName = DataObject.ServerName;
					appGroup = DataObject.FSFeatureGroupList;
					serverGroup = DataObject.FSServerGroupList;
					appNameTitle = DataObject.AppNameDesc;
					serverNameTitle = DataObject.ServerNameDesc;
				}
				else if (DataObject.SelectedTabName == "Group")
				{
					appName = DataObject.FeatureNameGroup;
					serverName = DataObject.ServerNameGroup;
					userName = DataObject.UserName;
					hostName = DataObject.HostName;
					appGroup = DataObject.AppGroup;
					serverGroup = DataObject.ServerGroup;
					userGroup = DataObject.UserGroup;
					hostGroup = DataObject.HostGroup;
					appNameTitle = DataObject.FeatureNameDescGroup;
					serverNameTitle = DataObject.ServerNameDescGroup;
				}
				// groupName1 is used twice: it is parsed for the title and it is also sent to the
				// service unchanged as dcFlex.GroupName.
				string groupName1 = DataObject.GroupName;
				// Convert.ToDateTime parses with the current culture; the result is both the X
				// axis start and dcFlex.MinDate.
				DateTime fromDate = Convert.ToDateTime(DataObject.FromDate);
				string strTimeFrame = DataObject.TimeFrame;
				string strInterval = DataObject.StrInterval;
				// The status flags are reset on each call so values from an earlier chart do not
				// carry over; each exit path below sets the ones it needs.
				DataObject.BFirstChartReturn = false;
				DataObject.BSecondChartReturn = false;
				DataObject.BReturn = false;
				// Splitting on '-' gives the start and end parts of the time frame. dcFlex later
				// reads parts 0 and 1, so a TimeFrame without '-' throws there and the outer catch
				// ends the run.
				string[] gotTimeFrame = strTimeFrame.Split(new char[]
				{
					'-'
				});

				// A size warning applies only to interactive runs not flagged
				// BMoreThanTenThousand. It appears for minute intervals 60, 30, 20, 10 or 6
				// combined with the This Year or Previous Year preset, and the finer the interval,
				// the larger the point count quoted. Any other combination sets bShowWarning to
				// false and continues without asking.
				if (objSchedule == null && !DataObject.BMoreThanTenThousand)
				{
					DialogResult dialogResult = DialogResult.No;
					bool bShowWarning = true;
					if (DataObject.StrInterval == "60" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
					{
						dialogResult = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Report Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else if (DataObject.StrInterval == "30" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
					{
						dialogResult = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Report Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else if (DataObject.StrInterval == "20" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
					{
						dialogResult = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Report Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else if (DataObject.StrInterval == "10" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
					{
						dialogResult = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Report Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else if (DataObject.StrInterval == "6" && (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
					{
						dialogResult = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Report Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
					}
					else
					{
						bShowWarning = false;
					}
					// Yes shows the wait cursor and continues. Any other answer sets BReturn and
					// returns a fresh array of nulls, before RemoveTabItem or any tab has been
					// touched.
					if (bShowWarning)
					{
						if (dialogResult == DialogResult.Yes)
						{
							Cursor.Current = Cursors.WaitCursor;
						}
						else
						{
							DataObject.BReturn = true;
							ofChartReturn = new ChartControl[1001];
							return ofChartReturn;
						}
					}
				}
				// numOfDays counts calendar days inclusively: 1 to 31 of a month gives span.Days
				// 30, so 31. span.Days drops a partial day, so a ToDate only hours after FromDate
				// gives 1. The count drives the date line in the title, the X tick step and the
				// switch to time-only labels.
				DateTime minDate = fromDate;
				DateTime maxDate = Convert.ToDateTime(DataObject.ToDate);
				TimeSpan span = maxDate.Subtract(minDate);
				long numOfDays = span.Days + 1;
				// Title parts come from groupName1, which holds up to three segments joined by ' -
				// ', such as 'Features - Servers - Users'. The first segment fills TitleString.
				// The second fills TitleStringServer or TitleStringFeature, or TitleStringSub when
				// it names users or hosts and is the last. A third segment fills TitleStringSub.
				try
				{
					// Scans to the first '-'. If groupName1 has none, the index runs past the end,
					// the empty catch below absorbs the exception, and every title part stays
					// empty.
					int i = 0;
					while (groupName1[i].ToString() != "-")
					{
						i++;
					}
					// Segments that come before a '-' keep their trailing space, so they are
					// compared with 'Servers ' and the other names including that space.
					if (groupName1.Substring(0, i) == "Servers ")
					{
						// A comma in the title list switches to the plural label: 'A' gives
						// 'Server: A' and 'A, B' gives 'Servers: A, B'. The same rule applies to
						// every label below.
						if (serverNameTitle.IndexOf(",") == -1)
						{
							TitleString = "Server: " + serverNameTitle;
						}
						else
						{
							TitleString = "Servers: " + serverNameTitle;
						}
					}
					else if (groupName1.Substring(0, i) == "Server Groups ")
					{
						if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
						{
							TitleString = "Server Group: " + DataObject.ServerGroupTitle;
						}
						else
						{
							TitleString = "Server Groups: " + DataObject.ServerGroupTitle;
						}
					}
					else if (groupName1.Substring(0, i) == "Features ")
					{
						if (appNameTitle.IndexOf(",") == -1)
						{
							TitleString = "Feature: " + appNameTitle;
						}
						else
						{
							TitleString = "Features: " + appNameTitle;
						}
					}
					else if (groupName1.Substring(0, i) == "Feature Groups ")
					{
						if (DataObject.AppGroupTitle.IndexOf(",") == -1)
						{
							TitleString = "Feature Group: " + DataObject.AppGroupTitle;
						}
						else
						{
							TitleString = "Feature Groups: " + DataObject.AppGroupTitle;
						}
					}
					// Skips the '-' and the space after it. For 'Features - Servers - Users' the
					// '-' is at 9, i becomes 11, and groupNames is 'Servers - Users'.
					i = i + 2;
					string groupNames = groupName1.Substring(i, groupName1.Length - i);
					// A further '-' means two more segments. The middle one is matched like the
					// first, with its trailing space. The remainder, still starting with '- ', is
					// matched against '- Users', '- User Groups', '- Hosts' or '- Host Groups'.
					if (groupNames.Contains("-"))
					{
						i = 0;
						while (groupNames[i].ToString() != "-")
						{
							i++;
						}
						if (groupNames.Substring(0, i) == "Servers ")
						{
							if (serverNameTitle.IndexOf(",") == -1)
							{
								TitleStringServer = " - Server: " + serverNameTitle;
							}
							else
							{
								TitleStringServer = " - Servers: " + serverNameTitle;
							}
						}
						else if (groupNames.Substring(0, i) == "Server Groups ")
						{
							if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
							{
								TitleStringServer = " - Server Group: " + DataObject.ServerGroupTitle;
							}
							else
							{
								TitleStringServer = " - Server Groups: " + DataObject.ServerGroupTitle;
							}
						}
						else if (groupNames.Substring(0, i) == "Features ")
						{
							if (appNameTitle.IndexOf(",") == -1)
							{
								TitleStringFeature = " - Feature: " + appNameTitle;
							}
							else
							{
								TitleStringFeature = " - Features: " + appNameTitle;
							}
						}
						else if (groupNames.Substring(0, i) == "Feature Groups ")
						{
							if (DataObject.AppGroupTitle.IndexOf(",") == -1)
							{
								TitleStringFeature = " - Feature Group: " + DataObject.AppGroupTitle;
							}
							else
							{
								TitleStringFeature = " - Feature Groups: " + DataObject.AppGroupTitle;
							}
						}
						// Cuts at the second '-' without skipping it, which is why the comparisons
						// below include the leading '- '. For 'Servers - Users' the '-' is at 8
						// and groupNames becomes '- Users'.
						groupNames = groupNames.Substring(i, groupNames.Length - i);
						if (groupNames == "- Users")
						{
							if (DataObject.UserNameTitle.IndexOf(",") == -1)
							{
								TitleStringSub = " - User: " + DataObject.UserNameTitle;
							}
							else
							{
								TitleStringSub = " - Users: " + DataObject.UserNameTitle;
							}
						}
						else if (groupNames == "- User Groups")
						{
							if (DataObject.UserGroupTitle.IndexOf(",") == -1)
							{
								TitleStringSub = " - User Group: " + DataObject.UserGroupTitle;
							}
							else
							{
								TitleStringSub = " - User Groups: " + DataObject.UserGroupTitle;
							}
						}
						else if (groupNames == "- Hosts")
						{
							if (DataObject.HostNameTitle.IndexOf(",") == -1)
							{
								TitleStringSub = " - Host: " + DataObject.HostNameTitle;
							}
							else
							{
								TitleStringSub = " - Hosts: " + DataObject.HostNameTitle;
							}
						}
						else if (groupNames == "- Host Groups")
						{
							if (DataObject.HostGroupTitle.IndexOf(",") == -1)
							{
								TitleStringSub = " - Host Group: " + DataObject.HostGroupTitle;
							}
							else
							{
								TitleStringSub = " - Host Groups: " + DataObject.HostGroupTitle;
							}
						}
					}
					else if (groupNames == "Servers")
					{
						if (serverNameTitle.IndexOf(",") == -1)
						{
							TitleStringServer = " - Server: " + serverNameTitle;
						}
						else
						{
							TitleStringServer = " - Servers: " + serverNameTitle;
						}
					}
					else if (groupNames == "Server Groups")
					{
						if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
						{
							TitleStringServer = " - Server Group: " + DataObject.ServerGroupTitle;
						}
						else
						{
							TitleStringServer = " - Server Groups: " + DataObject.ServerGroupTitle;
						}
					}
					else if (groupNames == "Features")
					{
						if (appNameTitle.IndexOf(",") == -1)
						{
							TitleStringFeature = " - Feature: " + appNameTitle;
						}
						else
						{
							TitleStringFeature = " - Features: " + appNameTitle;
						}
					}
					else if (groupNames == "Feature Groups")
					{
						if (DataObject.AppGroupTitle.IndexOf(",") == -1)
						{
							TitleStringFeature = " - Feature Group: " + DataObject.AppGroupTitle;
						}
						else
						{
							TitleStringFeature = " - Feature Groups: " + DataObject.AppGroupTitle;
						}
					}
					else if (groupNames == "Users")
					{
						if (DataObject.UserNameTitle.IndexOf(",") == -1)
						{
							TitleStringSub = " - User: " + DataObject.UserNameTitle;
						}
						else
						{
							TitleStringSub = " - Users: " + DataObject.UserNameTitle;
						}
					}
					else if (groupNames == "User Groups")
					{
						if (DataObject.UserGroupTitle.IndexOf(",") == -1)
						{
							TitleStringSub = " - User Group: " + DataObject.UserGroupTitle;
						}
						else
						{
							TitleStringSub = " - User Groups: " + DataObject.UserGroupTitle;
						}
					}
					else if (groupNames == "Hosts")
					{
						if (DataObject.HostNameTitle.IndexOf(",") == -1)
						{
							TitleStringSub = " - Host: " + DataObject.HostNameTitle;
						}
						else
						{
							TitleStringSub = " - Hosts: " + DataObject.HostNameTitle;
						}
					}
					else if (groupNames == "Host Groups")
					{
						if (DataObject.HostGroupTitle.IndexOf(",") == -1)
						{
							TitleStringSub = " - Host Group: " + DataObject.HostGroupTitle;
						}
						else
						{
							TitleStringSub = " - Host Groups: " + DataObject.HostGroupTitle;
						}
					}
				}
				catch
				{
				}
				// iTabInd is the zero-based slot for this chart: ITab minus one when a new chart
				// goes into a new tab, otherwise slot 0, so runs without that option reuse the
				// first tab.
				int iTabInd = 0;
				if (DataObject.BNewChartinNewtabChecked)
				{
					iTabInd = DataObject.ITab;
					iTabInd--;
				}
				// From here on, the slot at iTabInd is used directly, so it must hold a control
				// after this call or the outer catch ends the run.
				ofChartReturn = new CommonMethosService().RemoveTabItem(ofChartReturn, DataObject);
				// A scheduled run with a blank ImageName gets 'Continuous Chart' as its name;
				// ImageName is trimmed, so it must not be null.
				if (objSchedule != null && objSchedule.ImageName.Trim().Equals(string.Empty))
				{
					objSchedule.ImageName = "Continuous Chart";
				}
				if (objSchedule == null)
				{
					// Interactive runs rename their tab instead, so tabControl.Tabs must have an
					// entry at iTabInd.
					DataObject.tabControl.Tabs[iTabInd].Text = "Continuous Chart";
				}
				// Clear empties a control reused from an earlier chart before the GDI render
				// device and the new labels and series are set.
				ofChartReturn[iTabInd].Clear();
				ofChartReturn[iTabInd].Settings.RenderDevice = RenderDevice.GDI;
				string Title;
				// Every title part loses the angle brackets of '<Unassigned>' before the HTML
				// escaping below, so it reads as plain 'Unassigned' rather than as an escaped tag.
				if (TitleString.Contains("<Unassigned>"))
				{
					TitleString = TitleString.Replace("<Unassigned>", "Unassigned");
				}
				if (TitleStringServer.Contains("<Unassigned>"))
				{
					TitleStringServer = TitleStringServer.Replace("<Unassigned>", "Unassigned");
				}

				if (TitleStringFeature.Contains("<Unassigned>"))
				{
					TitleStringFeature = TitleStringFeature.Replace("<Unassigned>", "Unassigned");
				}

				if (TitleStringSub.Contains("<Unassigned>"))
				{
					TitleStringSub = TitleStringSub.Replace("<Unassigned>", "Unassigned");
				}

				// The title is the fixed prefix followed by the four parts in order; parts left
				// empty add nothing.
				Title = "Used licenses - " + TitleString + TitleStringServer + TitleStringFeature + TitleStringSub;

				// Ranges of two days or less add the dates to the title, since the X axis then
				// shows times only. The ';' before '<br/>' is removed by the next cleanup.
				if (numOfDays <= 2)
				{
					Title = (Title + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString());
				}
				ChartLabel chartLabel1 = new ChartLabel();
				// Cleanup runs before escaping. Spaces before ',' and ';' go, doubled ';'
				// collapse, and ';<' becomes '<', turning ';<br/>' into '<br/>'. Escaping then
				// handles '&' first, so entities made afterwards are not escaped twice. Finally
				// the escaped break goes back to '<br/>' so it still breaks the line.
				// 'A&B;<br/>Date range' becomes 'A&amp;B<br/>Date range'.
				Title = Title.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<");
				Title = Title.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");//For Commont sign replacement in HTML Tags
				Title = Title.Replace("&lt;br/&gt;", "<br/>");//Adding <br/>

				// The header's initial colour can be replaced near the end by the title colour
				// stored in the registry.
				chartLabel1 = (ChartLabel)ofChartReturn[iTabInd].Labels.AddHeader(Title);
				chartLabel1.TextProps.HorzAlign = HorzAlign.Center;
				chartLabel1.TextProps.VertAlign = VertAlign.Center;
				chartLabel1.TextProps.Backplane.Visible = false;
				chartLabel1.TextProps.TextType = TextType.TextNoEffects;
				chartLabel1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
				// Titles over 120 characters get a vertical margin of 1 instead of 3; the
				// horizontal margin is 10 either way.
				if (Title.Length > 120)
				{
					chartLabel1.HorizontalMargin = 10f;
					chartLabel1.VerticalMargin = 1f;
				}
				else
				{
					chartLabel1.HorizontalMargin = 10f;
					chartLabel1.VerticalMargin = 3f;
				}
				// Axis, wall and series settings below go to the first chart of the control at
				// iTabInd. Margins are explicit and the Z axis is hidden.
				Chart chart = ofChartReturn[iTabInd].Charts[0];
				chart.MarginMode = MarginMode.Explicit;
				chart.Margins = new RectangleF(15f, 12f, 70f, 70f);
				chart.Axis(StandardAxis.PrimaryZ).Visible = false;
				// Grid colours and patterns come from DataObject rather than being fixed here.
				chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
				chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;
				chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
				chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;
				chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Primary, true);
				chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.NoAutoLabelWidthSize;
				chart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1;
				chart.Axis(StandardAxis.PrimaryX).MinorTickLength = 0.5f;
				((AxisScaleValue)chart.Axis(StandardAxis.PrimaryY).NumericScale).Min = 0;
				// Calendar intervals get no minor ticks. Other intervals take their minor tick
				// count from StrChartType: 2 for MONTH and FROMTO, 0 for WEEK and 1 for an empty
				// type. Any other type leaves the count as it is.
				if (DataObject.StrInterval.Equals("1 day") || DataObject.StrInterval.Equals("1 week") || DataObject.StrInterval.Equals("1 month")
						|| DataObject.StrInterval.Equals("1 year"))
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
				}
				else
				{
					switch (DataObject.StrChartType.ToUpper().Trim())
					{
						case "MONTH":
							chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 2;
							break;
						case "WEEK":
							chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
							break;
						case "":
							chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
							break;
						case "FROMTO":
							chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 2;
							break;
					}
				}
				((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).AutoMax = false;
				((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).AutoMin = false;
				((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).RoundToTickMax = false;
				((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).Min = minDate.ToOADate();
				((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).Max = maxDate.ToOADate();
				// The X range was just pinned to FromDate through ToDate as OLE Automation date
				// numbers, with automatic limits and tick rounding off. Labels use a custom
				// format, which defaults to the culture's short date below.
				chart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.Custom;

				// Custom-step ticks are the default; only the monthly branch below switches to a
				// month step.
				chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.CustomStep;
				// now sets the depending on the user prefs
				CultureInfo provider = Thread.CurrentThread.CurrentCulture;
				// Both patterns come from the current thread's culture. The time pattern is used
				// only for ranges of two days or less.
				string shortDatePattern = provider.DateTimeFormat.ShortDatePattern;
				string shortTimePattern = provider.DateTimeFormat.ShortTimePattern;
				chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = shortDatePattern;

				// The first matching rule wins. A one-day interval over at most 32 days ticks
				// daily, and a weekly one over at most 180 days ticks weekly. Month and year
				// intervals use month ticks or 365-day ticks. Everything else steps by range
				// length: 45 days falls in the 32 to 49 band and gets a 5-day step, and 200 days
				// gets a 30-day step. A one-day interval over 40 days therefore falls to the 5-day
				// band.
				if (DataObject.BOneDayInterval && numOfDays <= 32)
				{
					// Parsing a TimeSpan's own ToString gives back the same span, here one day.
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
				}
				else if (DataObject.StrInterval == "1 week" && numOfDays <= 180)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
				}
				else if (DataObject.StrInterval == "1 month")
				{
					// Monthly labels read like 'Mar-2024' and each tick is one calendar month, so
					// months of different lengths stay aligned.
					chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.MonthsStep;
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MonthsStep = 1;
				}
				else if (DataObject.StrInterval == "1 year")
				{
					// Yearly labels show the four-digit year, with a fixed 365-day step between
					// ticks.
					chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
				}
				else if (numOfDays > 300)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(60, 0, 0, 0).ToString());
				}
				else if (numOfDays >= 150 && numOfDays <= 300)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
				}
				else if (numOfDays >= 100 && numOfDays < 150)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
				}
				else if (numOfDays < 100 && numOfDays >= 50)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
				}
				else if (numOfDays < 50 && numOfDays > 31)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
				}
				else if (numOfDays <= 31 && numOfDays > 15)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
				}
				else if (numOfDays <= 15 && numOfDays >= 9)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
				}
				else if (numOfDays < 9 && numOfDays > 2)
				{
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
				}
				else if (numOfDays <= 2)
				{
					// For two days or less, labels show time only, every two hours. A zero or
					// negative count, where ToDate is before FromDate, also lands here.
					chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = shortTimePattern;
					chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
				}
				if (DataObject.BNewChartinNewtabChecked)
				{
					((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).Min = minDate.ToOADate();
					((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).Max = maxDate.ToOADate();
				}
				// X labels are slanted 45 degrees and aligned far, with staggering off.
				chart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45f;
				chart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Far;
				chart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
				chart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10f);
				chart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.TextNoEffects;
				chart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10f);
				chart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.TextNoEffects;
				// Background and walls start as a plain white gradient. The registry values below
				// may then replace the begin and end colours.
				ofChartReturn[iTabInd].Background.FillEffect.SetGradient(GradientStyle.FromCenter, GradientVariant.Three, Color.White, Color.White);
				chart.Wall(ChartWallType.Primary).FillEffect.SetGradient(GradientStyle.RightDiagonal, GradientVariant.One, Color.White, Color.White);
				chart.Wall(ChartWallType.FloorPlane).FillEffect.SetGradient(GradientStyle.RightDiagonal, GradientVariant.One, Color.White, Color.White);
				chart.Wall(ChartWallType.Secondary).FillEffect.SetGradient(GradientStyle.RightDiagonal, GradientVariant.One, Color.White, Color.White);
				// Four per-user registry keys hold packed ARGB integers for the wall and
				// surroundings gradients. A missing key, a missing value (Convert.ToInt32 of null
				// gives 0) or a stored 0 each give white. Any other integer goes through
				// Color.FromArgb. The three walls share one begin colour and one end colour.
				RegistryKey getKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartBGBegin");
				RegistryKey getKey1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartBGEnd");
				RegistryKey getKey2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartSurroundingsBegin");
				RegistryKey getKey3 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartSurroundingsEnd");
				if (getKey != null)
				{
					int intBegin = Convert.ToInt32(getKey.GetValue("iChartBegin"));
					if (intBegin != 0)
					{
						Color color = Color.FromArgb(intBegin);
						chart.Wall(ChartWallType.Primary).FillEffect.BeginColor = color;
						chart.Wall(ChartWallType.FloorPlane).FillEffect.BeginColor = color;
						chart.Wall(ChartWallType.Secondary).FillEffect.BeginColor = color;
					}
					else
					{
						chart.Wall(ChartWallType.Primary).FillEffect.BeginColor = Color.White;
						chart.Wall(ChartWallType.FloorPlane).FillEffect.BeginColor = Color.White;
						chart.Wall(ChartWallType.Secondary).FillEffect.BeginColor = Color.White;
					}
				}
				else
				{
					chart.Wall(ChartWallType.Primary).FillEffect.BeginColor = Color.White;
					chart.Wall(ChartWallType.FloorPlane).FillEffect.BeginColor = Color.White;
					chart.Wall(ChartWallType.Secondary).FillEffect.BeginColor = Color.White;
				}
				// Wall end colour follows the same rule as the begin colour.
				if (getKey1 != null)
				{
					int intEnd = Convert.ToInt32(getKey1.GetValue("iChartEnd"));
					if (intEnd != 0)
					{
						Color color1 = Color.FromArgb(intEnd);
						chart.Wall(ChartWallType.Primary).FillEffect.EndColor = color1;
						chart.Wall(ChartWallType.FloorPlane).FillEffect.EndColor = color1;
						chart.Wall(ChartWallType.Secondary).FillEffect.EndColor = color1;
					}
					else
					{
						chart.Wall(ChartWallType.Primary).FillEffect.EndColor = Color.White;
						chart.Wall(ChartWallType.FloorPlane).FillEffect.EndColor = Color.White;
						chart.Wall(ChartWallType.Secondary).FillEffect.EndColor = Color.White;
					}
				}
				else
				{
					chart.Wall(ChartWallType.Primary).FillEffect.EndColor = Color.White;
					chart.Wall(ChartWallType.FloorPlane).FillEffect.EndColor = Color.White;
					chart.Wall(ChartWallType.Secondary).FillEffect.EndColor = Color.White;
				}
				// Surroundings colours apply to the control's background, not to the chart walls.
				if (getKey2 != null)
				{
					int intSurrBegin = Convert.ToInt32(getKey2.GetValue("iChartSurrBegin"));
					if (intSurrBegin != 0)
					{
						Color colour = Color.FromArgb(intSurrBegin);
						ofChartReturn[iTabInd].Background.FillEffect.BeginColor = colour;
					}
					else
					{
						ofChartReturn[iTabInd].Background.FillEffect.BeginColor = Color.White;
					}
				}
				else
				{
					ofChartReturn[iTabInd].Background.FillEffect.BeginColor = Color.White;
				}
				if (getKey3 != null)
				{
					int intSurrEnd = Convert.ToInt32(getKey3.GetValue("iChartSurrEnd"));
					if (intSurrEnd != 0)
					{
						Color colour1 = Color.FromArgb(intSurrEnd);
						ofChartReturn[iTabInd].Background.FillEffect.EndColor = colour1;
					}
					else
					{
						ofChartReturn[iTabInd].Background.FillEffect.EndColor = Color.White;
					}
				}
				else
				{
					ofChartReturn[iTabInd].Background.FillEffect.EndColor = Color.White;
				}
				// Axis titles are free labels placed by margin: 'Date Time' near the bottom and
				// 'No of Licenses' rotated 90 degrees on the left. Their colours are set at the
				// end from the axis colour setting.
				ChartLabel chartLabel2 = new ChartLabel();
				chartLabel2.Text = "Date Time";
				chartLabel2.HorizontalMargin = 50f;
				chartLabel2.VerticalMargin = 97f;
				chartLabel2.TextProps.HorzAlign = HorzAlign.Near;
				chartLabel2.TextProps.VertAlign = VertAlign.Near;
				chartLabel2.TextProps.Font = new Font("Arial", 10f);
				chartLabel2.TextProps.Backplane.Visible = false;
				chartLabel2.TextProps.TextType = TextType.TextNoEffects;
				ofChartReturn[iTabInd].Labels.Add((object)chartLabel2);
				ChartLabel chartLabel3 = new ChartLabel();
				chartLabel3.Text = "No of Licenses";
				chartLabel3.HorizontalMargin = 10f;
				chartLabel3.VerticalMargin = 50f;
				chartLabel3.TextProps.Orientation = 90f;
				chartLabel3.TextProps.HorzAlign = HorzAlign.Near;
				chartLabel3.TextProps.VertAlign = VertAlign.Center;
				chartLabel3.TextProps.Font = new Font("Arial", 10f);
				chartLabel3.TextProps.Backplane.Visible = false;
				chartLabel3.TextProps.TextType = TextType.TextNoEffects;
				ofChartReturn[iTabInd].Labels.Add((object)chartLabel3);
				// The creation-time label is built on every run but added to the control only when
				// BShowDateTime is set. strCreatedDateTimeInMove records for this tab whether it
				// was shown.
				ChartLabel chartLabel4 = new ChartLabel();
				chartLabel4.Text = "Created On: " + DateTime.Now.ToString();
				chartLabel4.HorizontalMargin = 10f;
				chartLabel4.VerticalMargin = 100f;
				chartLabel4.TextProps.HorzAlign = HorzAlign.Center;
				chartLabel4.TextProps.VertAlign = VertAlign.Far;
				chartLabel4.TextProps.FillEffect.Color = Color.Black;
				chartLabel4.TextProps.Backplane.Visible = false;
				chartLabel4.TextProps.Font = new Font("Arial", 10f);
				chartLabel4.TextProps.TextType = TextType.TextNoEffects;
				if (DataObject.BShowDateTime)
				{
					ofChartReturn[iTabInd].Labels.Add((object)chartLabel4);
					DataObject.strCreatedDateTimeInMove[iTabInd] = "true";
				}
				else
				{
					DataObject.strCreatedDateTimeInMove[iTabInd] = null;
				}
				// Both lists are created on first use and get one entry for every call that
				// reaches here: the creation label, shown or not, and the selected chart type.
				if (DataObject.ArlCreatedDateTime == null)
				{
					DataObject.ArlCreatedDateTime = new ArrayList();
				}

				if (DataObject.ICurrentChartType == null)
				{
					DataObject.ICurrentChartType = new ArrayList();
				}
				DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();
				DataObject.ArlCreatedDateTime.Add(chartLabel4);
				DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

				// dataResampler collects the used-licence points when a result is resampled.
				DataResampler dataResampler = new DataResampler();
				DataResampler dataResamplerX = new DataResampler();
				DataResampler dataResamplerLinger = new DataResampler();
				DateTime dateTime = default(DateTime);
				// dcFlex carries the whole filter to the service and is later stored in
				// DrillDownInfoList for this tab. MinDate is FromDate and MaxDate is ToDate, both
				// unchanged.
				localhost.DataContractFlex dcFlex = new localhost.DataContractFlex();
				dcFlex.StartTimeFrame = gotTimeFrame[0].ToString();
				dcFlex.EndTimeFrame = gotTimeFrame[1].ToString();

				dcFlex.AppName = appName;
				dcFlex.ServerName = serverName;
				dcFlex.UserName = userName;
				dcFlex.HostName = hostName;
				dcFlex.AppGroup = appGroup;
				dcFlex.ServerGroup = serverGroup;
				dcFlex.UserGroup = userGroup;
				dcFlex.HostGroup = hostGroup;
				dcFlex.GroupName = groupName1;
				dcFlex.SelectedTabName = DataObject.SelectedTabName;
				dcFlex.Interval = strInterval;
				dcFlex.MinDate = fromDate;
				dcFlex.MaxDate = DataObject.ToDate;
				dcFlex.ConcurrentUsage = DataObject.BConcurrentUsage;

				// With every name and group filter empty there is nothing to ask for. The chart is
				// cleared and returned without a service call, and BSuccess keeps its previous
				// value.
				if (dcFlex.AppName == String.Empty && dcFlex.ServerName == String.Empty && dcFlex.UserName == String.Empty && dcFlex.HostName == String.Empty && dcFlex.AppGroup == String.Empty && dcFlex.ServerGroup == String.Empty && dcFlex.UserGroup == String.Empty && dcFlex.HostGroup == String.Empty)
				{
					ofChartReturn[iTabInd].Clear();
					return ofChartReturn;
				}
				else
				{
					DataSet dsChartOutput = new DataSet();
					localhost.MyServiceClient wsMyChartServiceForAggregation;
					try
					{
						// The filter strings are split on ',' here, while the service receives the
						// unsplit strings through dcFlex.
						wsMyChartServiceForAggregation = new localhost.MyServiceClient();
						string[] strAppData = appName.Split(new Char[] { ',' });
						string[] strServerData = serverName.Split(new Char[] { ',' });
						string[] strUserData = userName.Split(new Char[] { ',' });
						string[] strHostData = hostName.Split(new Char[] { ',' });
						string[] strAGroupData = appGroup.Split(new Char[] { ',' });
						string[] strSGroupData = serverGroup.Split(new Char[] { ',' });
						string[] strUGroupData = userGroup.Split(new Char[] { ',' });
						string[] strHGroupData = hostGroup.Split(new Char[] { ',' });

						// Table 0 holds timed usage rows read below by dtDateTime, UsedLic and
						// Linger, plus Denials and DeniedUsers when present and MaxLic in
						// resampled runs. Table 1 holds MaxLic rows, read with dtDateTime when it
						// has several.
						dsChartOutput = wsMyChartServiceForAggregation.GetDataForContinuousChart_Aggregation(dcFlex);
						// A single table 1 row with an empty MaxLic is set to 0, so later Compute
						// and Convert.ToInt64 calls get a number.
						if (dsChartOutput.Tables[1].Rows.Count == 1)
						{
							if (string.IsNullOrEmpty(dsChartOutput.Tables[1].Rows[0]["MaxLic"].ToString()) == true)
							{
								dsChartOutput.Tables[1].Rows[0]["MaxLic"] = 0;
							}
						}
						else if (dsChartOutput.Tables[1].Rows.Count > 1)
						{
							// Rows whose dtDateTime reads '0' are removed. Delete followed by
							// AcceptChanges drops the row at once and shifts later rows up, so
							// exec steps back to test the row that moved into this index. For rows
							// A, '0', B, removing index 1 brings B to index 1, which the next pass
							// checks.
							for (int exec = 0; exec < dsChartOutput.Tables[1].Rows.Count; exec++)
							{
								if (dsChartOutput.Tables[1].Rows[exec]["dtDateTime"].ToString().Equals("0"))
								{
									dsChartOutput.Tables[1].Rows[exec].Delete();
									dsChartOutput.AcceptChanges();
									exec--;
								}
							}
						}

						// An empty usage table ends the run. Interactive runs say so, and
						// scheduled runs save text through SaveText. BSecondChartReturn is set in
						// new-tab mode and BFirstChartReturn otherwise. BSuccess becomes false and
						// the cleared chart is returned.
						if (dsChartOutput.Tables[0].Rows.Count == 0)
						{
							if (objSchedule == null)
							{
								MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these Search filter", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
							}
							if (DataObject.BNewChartinNewtabChecked)
							{
								DataObject.BFirstChartReturn = false;
								DataObject.BSecondChartReturn = true;
							}
							else if (DataObject.BNewChartinNewtabChecked == false)
							{
								DataObject.BFirstChartReturn = true;
								DataObject.BSecondChartReturn = false;
							}
							if (objSchedule != null)
							{
								new CommonMethosService().SaveText(DataObject, objSchedule);
							}
							DataObject.BSuccess = false;
							ofChartReturn[iTabInd].Clear();
							return ofChartReturn;
						}
						// The usage table is kept per tab under the name 'Continuous Chart' for
						// export. This reference stays on the table as it was before the table
						// swap further down.
						Global.dtExportData[iTabInd] = new DataTable();
						Global.dtExportData[iTabInd] = dsChartOutput.Tables[0];
						Global.dtExportData[iTabInd].TableName = "Continuous Chart";
						//For Saving History DataSet
						if (!DataObject.BNewChartinNewtabChecked)
						{
							// Outside new-tab mode the drill-down history is cleared, so this
							// filter lands at index 0. In new-tab mode it is inserted at iTabInd,
							// which needs the list to hold at least iTabInd entries.
							DataObject.DrillDownInfoList.Clear();
						}
						DataObject.DrillDownInfoList.Insert(iTabInd, dcFlex);
					}
					catch (Exception ex)
					{
						// A service or data failure passes flag '1' to TrackAutoChart, while the
						// later handlers pass '0'. Auto-chart runs log the error and interactive
						// runs show it. Either way, the partly prepared chart (cleared, titled,
						// axes set) is returned with BSuccess unchanged.
						new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart() 2", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "1");
						if (Global.bAutoChart == true)
						{
							CGlobalLogging.Error("Error51", ex.Source + " " + ex.StackTrace + " " + ex.Message);
						}
						else
						{
							MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
						}
						return ofChartReturn;
					}

					// Three limits are worked out here. MaxLicIssuedByTime becomes the Y axis
					// maximum and DataObject.IMaxLic. MaxLicIssuedByDate is the issued count for
					// Group charts with no table 1 rows. MaxLicIssued, when non-zero, replaces
					// every per-row MaxLic in the issued series. Any limit not reached before a
					// failure stays 0.
					long MaxLicIssued = 0;
					long MaxLicIssuedByDate = 0;
					long MaxLicIssuedByTime = 0;
					try
					{
						localhost.MyServiceClient WsServices = new localhost.MyServiceClient();
						if (DataObject.BHideMaxLicChecked)
						{
							// Hiding issued licences scales the axis to the highest used count
							// only.
							object objColHideMaxLic = dsChartOutput.Tables[0].Compute("max(UsedLic)", string.Empty);
							MaxLicIssuedByTime = Convert.ToInt64(objColHideMaxLic);
							MaxLicIssuedByDate = Convert.ToInt64(objColHideMaxLic);
						}
						else if (DataObject.SelectedTabName == "Group")
						{
							// Group charts take the larger of the highest used count and the
							// issued count, so both fit under the axis: a used peak of 40 with 50
							// issued gives an axis maximum of 50.
							MaxLicIssuedByTime = Convert.ToInt64(dsChartOutput.Tables[0].Compute("max(UsedLic)", string.Empty));
							// Table 1 supplies the issued count when it has rows. Otherwise the
							// service is asked for it directly.
							if (dsChartOutput.Tables[1].Rows.Count > 0)
							{
								dcFlex.AppGroup = appGroup;
								dcFlex.ServerGroup = serverGroup;
								MaxLicIssuedByDate = Convert.ToInt64(dsChartOutput.Tables[1].Compute("max(MaxLic)", string.Empty));
							}
							else
							{
								// Asking the service directly uses the feature group, with the
								// flag true, when only a group is selected, and otherwise the
								// feature name list.
								String groupItm = String.Empty;
								bool bFatureGrpType = false;
								if (appName.Equals(string.Empty) && !appGroup.Equals(string.Empty))
								{
									groupItm = appGroup;
									bFatureGrpType = true;
								}
								else
								{
									groupItm = appName;
								}
								MaxLicIssuedByDate = WsServices.GetMaxLicForDetailedTable(groupItm, bFatureGrpType);
							}
							if (MaxLicIssuedByTime < MaxLicIssuedByDate)
							{
								MaxLicIssuedByTime = MaxLicIssuedByDate;
							}
						}
						else if (DataObject.SelectedTabName == "FeatureServer")
						{
							// FeatureServer charts scale to the highest MaxLic in table 1 alone.
							dcFlex.AppGroup = appGroup;
							dcFlex.ServerGroup = serverGroup;
							object objColFeatServ = dsChartOutput.Tables[1].Compute("max(MaxLic)", string.Empty);
							MaxLicIssuedByDate = Convert.ToInt64(objColFeatServ);
							MaxLicIssuedByTime = Convert.ToInt64(objColFeatServ);
						}
						// A group name that mentions feature or server groups fetches a group
						// total. If both appear, the server-group total is kept because it is
						// fetched last.
						if (DataObject.GroupName.Contains("Feature Groups"))
						{
							MaxLicIssued = WsServices.GetAppGroupMaxLic(appGroup);
						}
						if (DataObject.GroupName.Contains("Server Groups"))
						{
							MaxLicIssued = WsServices.GetServGroupMaxLic(serverGroup);
						}
					}
					catch (Exception ex)
					{
						new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart() 3", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
						// A failure here is only logged; drawing goes on with whatever limits were
						// already set.
						CGlobalLogging.Error("Error52", ex.Source + " " + ex.StackTrace + " " + ex.Message);
					}
					// The Y axis runs from 0 to MaxLicIssuedByTime with a custom step.
					chart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Custom;
					((AxisScaleValue)chart.Axis(StandardAxis.PrimaryY).NumericScale).AutoMin = false;
					((AxisScaleValue)chart.Axis(StandardAxis.PrimaryY).NumericScale).Min = 0;
					((AxisScaleValue)chart.Axis(StandardAxis.PrimaryY).NumericScale).Max = Convert.ToDouble(MaxLicIssuedByTime);
					chart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.CustomStep;
					// The step is a tenth of the maximum, rounded down to a multiple of 10 and
					// never below 10. A maximum of 85 gives round(8.5)=8, so the step is 10. A
					// maximum of 250 gives 25, trimmed to 20, and 1234 gives 123, trimmed to 120.
					// Math.Round sends halves to even, so 105 gives 10. Maxima under 10, including
					// 0, step by 1.
					if (MaxLicIssuedByTime >= 10)
					{
						if (Math.Round(((AxisScaleValue)chart.Axis(StandardAxis.PrimaryY).NumericScale).Max / 10) <= 10)
						{
							chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 10;
						}
						else
						{
							double StepValue = Math.Round(((AxisScaleValue)chart.Axis(StandardAxis.PrimaryY).NumericScale).Max / 10);
							chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = StepValue - (StepValue % 10);
						}
					}
					else
					{
						chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
					}
					// Quarter presets with weekly intervals move the X minimum back to the start
					// of FromDate's week. DayOfWeek counts Sunday as 0, so a Wednesday (3) moves
					// back 3 days to Sunday, or back 2 days to Monday when the culture's week
					// starts on Monday. A Sunday under a Monday-first culture moves forward one
					// day.
					if (DataObject.BPresetChecked)
					{
						if (DataObject.StrPresetValue == "Previous quarter" || DataObject.StrPresetValue == "This quarter")
						{
							if (DataObject.StrInterval == "1 week")
							{
								DateTime dateResult = minDate;
								int day = (int)dateResult.DayOfWeek;
								CultureInfo culture1 = Thread.CurrentThread.CurrentCulture;
								if (culture1.DateTimeFormat.FirstDayOfWeek.ToString() == "Monday")
								{
									dateResult = dateResult.AddDays(-day + 1);
								}
								else
								{
									dateResult = dateResult.AddDays(-day);
								}
								((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).Min = dateResult.ToOADate();
							}
						}
					}
					// Without fill effect the chart uses line series, and with it area series.
					// Both branches add the same five series in the same order (issued, used,
					// borrow, denials, denied users), so the issued series is chart.Series[0].
					if (!DataObject.BFillEffectChecked)
					{
						//This 1st line chart Series is for Hide Max Checkbox
						LineSeries HideMaxLicLineSeries = (LineSeries)chart.Series.Add(SeriesType.Line);
						HideMaxLicLineSeries.Legend.Mode = SeriesLegendMode.DataPoints;
						HideMaxLicLineSeries.InflateMargins = false;
						HideMaxLicLineSeries.LineBorder.Width = 1;
						HideMaxLicLineSeries.DataLabels.Mode = DataLabelsMode.None;

						LineSeries lineSeries1 = (LineSeries)chart.Series.Add(SeriesType.Line);
						lineSeries1.Legend.Mode = SeriesLegendMode.DataPoints;
						lineSeries1.InflateMargins = false;
						lineSeries1.DataLabels.Mode = DataLabelsMode.None;
						StandardFrame standardFrame = lineSeries1.DataLabels.Text.Backplane.StandardFrame;

						//This 3rd Line chart Series is for Linger Checkbox
						LineSeries lineSeries2 = (LineSeries)chart.Series.Add(SeriesType.Line);
						lineSeries2.Legend.Mode = SeriesLegendMode.DataPoints;
						lineSeries2.InflateMargins = false;
						lineSeries2.LineWidth = 1;
						lineSeries2.DataLabels.Mode = DataLabelsMode.None;


						PointSeries Denial = (PointSeries)chart.Series.Add(SeriesType.Point);
						Denial.Name = "Denials";
						Denial.Size = 0.8f;
						Denial.DataLabels.Mode = DataLabelsMode.None;
						Denial.PointStyle = PointStyle.Star;

						PointSeries DeniedUsers = (PointSeries)chart.Series.Add(SeriesType.Point);
						DeniedUsers.Name = "DeniedUsers";
						DeniedUsers.Size = 1.3f;
						DeniedUsers.DataLabels.Mode = DataLabelsMode.None;
						DeniedUsers.PointStyle = PointStyle.Diamond;

						// In colour mode issued is red, used green, borrow blue, denials yellow
						// stars and denied users sky-blue diamonds; otherwise everything is black.
						if (DataObject.BColorOn)
						{
							lineSeries1.LineBorder.Color = Color.Green;
							lineSeries1.LineFillEffect.SetSolidColor(Color.Green);
							lineSeries1.Appearance.DefaultFillEffect.SetSolidColor(Color.Green);

							standardFrame.Border.Color = Color.CornflowerBlue;

							HideMaxLicLineSeries.LineBorder.Color = Color.Red;
							HideMaxLicLineSeries.LineFillEffect.SetSolidColor(Color.Red);
							HideMaxLicLineSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
							lineSeries2.LineBorder.Color = Color.Blue;
							lineSeries2.LineFillEffect.SetSolidColor(Color.Blue);
							lineSeries2.Appearance.DefaultFillEffect.SetSolidColor(Color.Blue);

							Denial.PointBorder.Color = Color.DarkBlue;
							Denial.PointFillEffect.SetSolidColor(Color.Yellow);
							Denial.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);

							DeniedUsers.PointBorder.Color = Color.DarkBlue;
							DeniedUsers.PointFillEffect.SetSolidColor(Color.SkyBlue);
							DeniedUsers.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
						}
						else if (!DataObject.BColorOn)
						{
							lineSeries1.LineBorder.Color = Color.Black;
							lineSeries1.LineFillEffect.SetSolidColor(Color.Black);
							lineSeries1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

							standardFrame.Border.Color = Color.Black;

							HideMaxLicLineSeries.LineBorder.Color = Color.Black;
							HideMaxLicLineSeries.LineFillEffect.SetSolidColor(Color.Black);
							HideMaxLicLineSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
							lineSeries2.LineBorder.Color = Color.Black;
							lineSeries2.LineFillEffect.SetSolidColor(Color.Black);
							lineSeries2.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

							Denial.PointBorder.Color = Color.Black;
							Denial.PointFillEffect.SetSolidColor(Color.Black);
							Denial.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

							DeniedUsers.PointBorder.Color = Color.Black;
							DeniedUsers.PointFillEffect.SetSolidColor(Color.Black);
							DeniedUsers.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
						}

						((Series)chart.Series[0]).GetDataSeries(DataSeriesMask.Labels, (DataSeriesMask)(DataSeriesMask.X | DataSeriesMask.Values), false);
						long chartDataCount = 0L;
						bool bResample;
						// More than 32000 usage rows switch to resampling: used points go into
						// dataResampler, capped at 6400 points, and are copied to the series after
						// the loop. At 32000 rows or fewer, each point goes straight into the
						// series.
						chartDataCount = dsChartOutput.Tables[0].Rows.Count;
						if (chartDataCount > 32000)
						{
							bResample = true;
						}
						else
						{
							bResample = false;
							chartDataCount = chartDataCount / 6400L / 4L * 6400L * 4L;
						}

						//resample if datapoints count is higher than 32000
						if (bResample)
						{
							dataResampler.Reset();
							dataResamplerX.Reset();
							dataResamplerLinger.Reset();
							dataResampler.MaxAllowedDataPoints = 6400;
							dataResampler.ValuesCount = Convert.ToInt32(chartDataCount);
							dataResamplerX.MaxAllowedDataPoints = 6400;
							dataResamplerX.ValuesCount = Convert.ToInt32(chartDataCount);
							dataResamplerLinger.MaxAllowedDataPoints = 6400;
							dataResamplerLinger.ValuesCount = Convert.ToInt32(chartDataCount);
						}

						// The expected-time cursor starts at the first row's time, cut to midnight
						// for calendar intervals. The ToShortDateString round trip needs the
						// current culture to parse its own short date.
						if (dsChartOutput.Tables[0].Rows.Count > 0)
						{
							if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
							{
								dateTime = Convert.ToDateTime(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[0]["dtDateTime"].ToString()).ToShortDateString());
							}
							else
							{
								dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[0]["dtDateTime"].ToString());
							}
						}
						bool Flag = false;
						DataTable dt1 = dsChartOutput.Tables[1];
						// The tables are reordered so table 0 is the RemoveDuplicate result and
						// table 1 the original table 1. Removing table 0 and adding dt2 gives [t1,
						// dt2]; removing table 0 again and adding dt1 gives [dt2, dt1]. Each table
						// is removed before it is added back, since a DataTable can belong to only
						// one DataSet.
						DataTable dt2 = clsErrorLog.RemoveDuplicate(dsChartOutput.Tables[0]);
						dsChartOutput.Tables.RemoveAt(0);
						dsChartOutput.Tables.Add(dt2);
						dsChartOutput.Tables.RemoveAt(0);
						dsChartOutput.Tables.Add(dt1);
						// If the data starts on or before FromDate, the X axis is widened to begin
						// at the first row.
						if (fromDate >= dateTime)
						{
							((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).Min = dateTime.ToOADate();
						}
						int count = 0;
						// This loop fills time gaps. dateTime is the time the next point should
						// have. A row that matches it, or is earlier (which pulls dateTime back to
						// the row), is plotted, and dateTime moves one interval past the row. A
						// later row is not consumed: i steps back, a zero is added at dateTime,
						// and dateTime advances. With 15 minutes and rows at 10:00 and 10:45, the
						// points are 10:00, 10:15 (0), 10:30 (0) and 10:45.
						for (int i = 0; i < dsChartOutput.Tables[0].Rows.Count; i++)
						{

							try
							{
								// Calendar intervals compare dates only, as yyyyMMdd strings, so a
								// row at any time on the expected day matches.
								if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
								{
									if (dateTime.ToString("yyyyMMdd").Trim() == Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToString("yyyyMMdd").Trim())
									{
										Flag = true;
									}
									else
									{
										Flag = false;
										if (dateTime > Convert.ToDateTime(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()))
										{
											dateTime = Convert.ToDateTime(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString());
											Flag = true;
										}
									}
								}
								else if (dateTime == Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()))
								{
									Flag = true;
								}
								else
								{
									Flag = false;
									if (dateTime > Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()))
									{
										dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
										Flag = true;
									}
								}

							}
							catch (Exception lErr)
							{
								// A row whose time cannot be compared is logged, and dateTime is
								// reset to the date part of its text before the first space; Flag
								// keeps its value from the previous pass.
								CGlobalLogging.Error("ContinousChart->After Region get distinct of values ->", lErr.Source + "~" + lErr.StackTrace + "~" + lErr.Message + Environment.NewLine + dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
								new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart()->After Region get distinct of values ->", lErr.Message.ToString() + "-->" + lErr.Source.ToString() + Environment.NewLine + lErr.StackTrace.ToString() + Environment.NewLine + lErr.ToString(), "0");
								dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString().Split(' ')[0].ToString());
							}
							if (Flag)
							{
								try
								{
									// In a resampled run only the used value and its time are
									// collected here; the other series are filled after the loop.
									if (bResample)
									{
										dataResampler.AddValueY(Convert.ToInt32(Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["UsedLic"].ToString())));
										dataResampler.AddValueX(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
									}
									else
									{
										((IList)lineSeries1.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["UsedLic"].ToString()));
										((IList)lineSeries1.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
										// The issued value per row depends on the tab. Non-Group
										// tabs read table 1. Group tabs without table 1 rows use
										// MaxLicIssuedByDate when it is positive. Group tabs with
										// table 1 rows fill the issued series after the loop
										// instead.
										if ((DataObject.SelectedTabName != "Group"))
										{
											if (dsChartOutput.Tables[1].Rows.Count > 1)
											{
												// With per-row MaxLic, table 1 is read at the same
												// index as table 0, or at its last row past the end.
												// A group total, when present, replaces every value.
												long lngMaxLicIssued = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[System.Math.Min(i, dsChartOutput.Tables[1].Rows.Count - 1)]["MaxLic"].ToString()) : MaxLicIssued;
												HideMaxLicLineSeries.Values.Add(lngMaxLicIssued);
											}
											else if (dsChartOutput.Tables[1].Rows.Count == 1)
											{
												long lngMaxLicIssuedByTime = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[0]["MaxLic"].ToString()) : MaxLicIssued;
												HideMaxLicLineSeries.Values.Add(lngMaxLicIssuedByTime);
											}
										}
										else if ((DataObject.SelectedTabName == "Group") && dsChartOutput.Tables[1].Rows.Count <= 0)
										{
											if ((MaxLicIssuedByDate > 0))
												HideMaxLicLineSeries.Values.Add(MaxLicIssuedByDate);
										}
										// Blank Linger cells add neither a Y nor an X value, so the
										// borrow series keeps its X and Y values in step.
										if (!dsChartOutput.Tables[0].Rows[i]["Linger"].ToString().Trim().Equals(string.Empty))
										{
											((IList)lineSeries2.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["Linger"].ToString()));
											((IList)lineSeries2.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
										}
										// Denial markers need the Denials column, and DeniedUsers
										// is read whenever Denials exists. Rows with zero in
										// either column add no marker, so these point series are
										// sparse and carry their own X values.
										if (dsChartOutput.Tables[0].Columns.Contains("Denials"))
										{
											if (Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["Denials"].ToString()) != 0)
											{
												((IList)Denial.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["Denials"].ToString()));
												((IList)Denial.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
											}
											if (Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["DeniedUsers"].ToString()) != 0)
											{
												((IList)DeniedUsers.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["DeniedUsers"].ToString()));
												((IList)DeniedUsers.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
											}
										}
										// The issued series gets an X value for every row on
										// non-Group tabs, and on Group tabs only in the case that
										// added MaxLicIssuedByDate above.
										if ((DataObject.SelectedTabName != "Group") || ((DataObject.SelectedTabName == "Group") && dsChartOutput.Tables[1].Rows.Count <= 0 && MaxLicIssuedByDate > 0))
										{
											((IList)HideMaxLicLineSeries.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
										}
									}
								}
								catch (Exception lErr)
								{
									new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart() 4", lErr.Message.ToString() + "-->" + lErr.Source.ToString() + Environment.NewLine + lErr.StackTrace.ToString() + Environment.NewLine + lErr.ToString(), "0");
									CGlobalLogging.Error("ContinousChart", lErr.Source + " " + lErr.StackTrace + " " + lErr.Message);
								}
								// After a plotted row, the next expected time is one interval past
								// that row. Column 0 is read as the row's time here, so the
								// table's first column must be dtDateTime. Calendar steps start
								// from the row's date at midnight: a weekly row at Monday 14:00
								// expects the following Monday at 00:00.
								if (DataObject.BOneDayInterval)
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i][0].ToString());
									dateTime = Convert.ToDateTime(dateTime.ToShortDateString());
									dateTime = dateTime.AddDays(1.0);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i][0].ToString());
									dateTime = Convert.ToDateTime(dateTime.ToShortDateString());
									dateTime = dateTime.AddDays(7);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i][0].ToString());
									dateTime = Convert.ToDateTime(dateTime.ToShortDateString());
									dateTime = dateTime.AddMonths(1);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i][0].ToString());
									dateTime = Convert.ToDateTime(dateTime.ToShortDateString());
									dateTime = dateTime.AddYears(1);
								}
								else
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i][0].ToString());
									// Minute intervals add StrInterval minutes to the row's full
									// time, so StrInterval must parse as a number here.
									dateTime = dateTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
								}
							}
							else
							{
								// The row is later than expected. i-- makes the loop visit it
								// again, and a zero used point fills the missing slot. Only the
								// used series gets these zeros; the issued, borrow and denial
								// series skip the gap.
								i--;
								try
								{
									if (bResample)
									{
										dataResampler.AddValueY(0.0);
										dataResampler.AddValueX(dateTime.ToOADate());
									}
									else
									{
										((IList)lineSeries1.Values).Add((object)0);
										((IList)lineSeries1.XValues).Add((object)dateTime.ToOADate());
									}
								}
								catch (Exception lErr)
								{
									new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart() 5", lErr.Message.ToString() + "-->" + lErr.Source.ToString() + Environment.NewLine + lErr.StackTrace.ToString() + Environment.NewLine + lErr.ToString(), "0");
									CGlobalLogging.Error("ContinousChart", lErr.Source + " " + lErr.StackTrace + " " + lErr.Message);
								}
								// Here dateTime advances from itself, not from a row, until it
								// reaches the pending row's time.
								if (DataObject.BOneDayInterval)
								{
									dateTime = dateTime.AddDays(1.0);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
								{
									dateTime = dateTime.AddDays(7);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
								{
									dateTime = dateTime.AddMonths(1);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
								{
									dateTime = dateTime.AddYears(1);
								}
								else
								{
									dateTime = dateTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
								}
							}
							count++;
						}
						// Group tabs with table 1 rows build the issued series from table 1 after
						// the walk. With several rows, each row gives a point at its own time,
						// skipping rows whose time or MaxLic text is '0'. A single row repeats its
						// MaxLic, or MaxLicIssued, at each usage row's time, which draws a flat
						// line.
						if (DataObject.SelectedTabName == "Group" && dsChartOutput.Tables[1].Rows.Count > 0)
						{
							long lngMaxLicIssuedByTime = 0;
							if (dsChartOutput.Tables[1].Rows.Count > 1)
							{
								for (int i = 0; i < dsChartOutput.Tables[1].Rows.Count; i++)
								{
									if (dsChartOutput.Tables[1].Rows[i]["dtDateTime"].ToString().Trim() != "0" && dsChartOutput.Tables[1].Rows[i]["MaxLic"].ToString().Trim() != "0")
									{
										lngMaxLicIssuedByTime = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[i]["MaxLic"].ToString()) : MaxLicIssued;
										HideMaxLicLineSeries.Values.Add(lngMaxLicIssuedByTime);
										HideMaxLicLineSeries.XValues.Add(Convert.ToDateTime(dsChartOutput.Tables[1].Rows[i]["dtDateTime"].ToString()).ToOADate());
									}
								}
							}
							else
							{
								for (int i = 0; i < dsChartOutput.Tables[0].Rows.Count; i++)
								{
									lngMaxLicIssuedByTime = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[0]["MaxLic"].ToString()) : MaxLicIssued;
									HideMaxLicLineSeries.Values.Add(lngMaxLicIssuedByTime);
									HideMaxLicLineSeries.XValues.Add(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
								}
							}
						}
						// In a resampled run, dataResampler's collected Y and X lists are copied
						// into the used series in order. The issued and borrow series then get one
						// point per usage row directly, without resampling, and non-Group tabs
						// read MaxLic from table 0 rather than table 1.
						if (bResample)
						{
							int k = dataResampler.arrValuesY.Count;
							for (int m = 0; m <= k - 1; m++)
							{
								((IList)lineSeries1.Values).Add((object)dataResampler.arrValuesY[m]);
							}
							k = dataResampler.arrValuesX.Count;
							for (int n = 0; n <= k - 1; n++)
							{
								((IList)lineSeries1.XValues).Add((object)dataResampler.arrValuesX[n]);
							}

							if (DataObject.SelectedTabName != "Group")
							{
								for (int i = 0; i < dsChartOutput.Tables[0].Rows.Count; i++)
								{
									long lngMaxLicIssued = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[0].Rows[i]["MaxLic"].ToString()) : MaxLicIssued;
									HideMaxLicLineSeries.Values.Add(lngMaxLicIssued);
									HideMaxLicLineSeries.XValues.Add(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
									if (!dsChartOutput.Tables[0].Rows[i]["Linger"].ToString().Trim().Equals(string.Empty))
									{
										((IList)lineSeries2.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["Linger"].ToString()));
										((IList)lineSeries2.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
									}
								}
							}
							else if (dsChartOutput.Tables[1].Rows.Count > 1)
							{
								for (int i = 0; i < dsChartOutput.Tables[1].Rows.Count; i++)
								{
									if (dsChartOutput.Tables[1].Rows[i]["dtDateTime"].ToString().Trim() != "0" && dsChartOutput.Tables[1].Rows[i]["MaxLic"].ToString().Trim() != "0")
									{
										long lngMaxLicIssued = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[i]["MaxLic"].ToString()) : MaxLicIssued;
										HideMaxLicLineSeries.Values.Add(lngMaxLicIssued);
										HideMaxLicLineSeries.XValues.Add(Convert.ToDateTime(dsChartOutput.Tables[1].Rows[i]["dtDateTime"].ToString()).ToOADate());
									}
								}
							}
							else
							{
								for (int i = 0; i < dsChartOutput.Tables[0].Rows.Count; i++)
								{
									long lngMaxLicIssued = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[0]["MaxLic"].ToString()) : MaxLicIssued;
									HideMaxLicLineSeries.Values.Add(lngMaxLicIssued);
									HideMaxLicLineSeries.XValues.Add(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
									if (!dsChartOutput.Tables[0].Rows[i]["Linger"].ToString().Trim().Equals(string.Empty))
									{
										((IList)lineSeries2.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["Linger"].ToString()));
										((IList)lineSeries2.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
									}
								}
							}
						}
						// Final flags: borrow shows only with BorrowedUsed, the issued line hides
						// when BHideMaxLicChecked is set, and denial markers show only with
						// BDenailsChecked. UseXValues follows visibility for these series.
						lineSeries1.Name = "Used Licenses";
						lineSeries1.UseXValues = true;
						HideMaxLicLineSeries.Name = "Issued Licenses";
						HideMaxLicLineSeries.UseXValues = true;
						lineSeries2.Visible = false;
						lineSeries2.Name = "Borrow";
						lineSeries2.UseXValues = DataObject.BorrowedUsed;
						lineSeries2.Visible = DataObject.BorrowedUsed;
						HideMaxLicLineSeries.Visible = !DataObject.BHideMaxLicChecked;
						HideMaxLicLineSeries.UseXValues = !DataObject.BHideMaxLicChecked;
						Denial.UseXValues = (DataObject.BDenailsChecked);
						DeniedUsers.UseXValues = (DataObject.BDenailsChecked);
						Denial.Visible = DataObject.BDenailsChecked;
						DeniedUsers.Visible = DataObject.BDenailsChecked;
					}
					else
					{
						//This Area chart Series is for Hide Max Checkbox
						AreaSeries HideMaxLicAreaSeries = (AreaSeries)chart.Series.Add(SeriesType.Area);
						// The fill-effect branch mirrors the line branch with area series. The
						// used Y value is added before the issued value, and its X value at the
						// end of the row. The next expected time is read by column name, and the
						// first-row parse has a date-only fallback. Group tabs with table 1 rows
						// add every table 1 row to the issued area, and a resampled run copies
						// only the used values.
						HideMaxLicAreaSeries.Legend.Mode = SeriesLegendMode.DataPoints;
						HideMaxLicAreaSeries.InflateMargins = false;
						HideMaxLicAreaSeries.DataLabels.Mode = DataLabelsMode.None;
						HideMaxLicAreaSeries.AreaBorder.Width = 2;
						AreaSeries areaSeries1 = (AreaSeries)chart.Series.Add(SeriesType.Area);
						areaSeries1.Legend.Mode = SeriesLegendMode.DataPoints;
						areaSeries1.InflateMargins = false;
						areaSeries1.DataLabels.Mode = DataLabelsMode.None;
						StandardFrame standardFrame1 = areaSeries1.DataLabels.Text.Backplane.StandardFrame;
						//This Area chart Series is for Linger Checkbox
						AreaSeries LingerAreaSeries = (AreaSeries)chart.Series.Add(SeriesType.Area);
						LingerAreaSeries.Legend.Mode = SeriesLegendMode.DataPoints;
						LingerAreaSeries.InflateMargins = false;
						LingerAreaSeries.DataLabels.Mode = DataLabelsMode.None;
						PointSeries Denial = (PointSeries)chart.Series.Add(SeriesType.Point);
						Denial.Name = "Denials";
						Denial.Size = 0.8f;
						Denial.DataLabels.Mode = DataLabelsMode.None;
						Denial.PointStyle = PointStyle.Star;
						PointSeries DeniedUsers = (PointSeries)chart.Series.Add(SeriesType.Point);
						DeniedUsers.Name = "DeniedUsers";
						DeniedUsers.Size = 1.3f;
						DeniedUsers.DataLabels.Mode = DataLabelsMode.None;
						DeniedUsers.PointStyle = PointStyle.Diamond;
						// Area borders are black in both schemes; the fill colours match the line
						// branch.
						if (DataObject.BColorOn)
						{
							areaSeries1.AreaBorder.Color = Color.Black;
							areaSeries1.AreaFillEffect.Color = Color.Green;
							areaSeries1.Appearance.DefaultFillEffect.SetSolidColor(Color.Green);
							standardFrame1.Border.Color = Color.CornflowerBlue;

							HideMaxLicAreaSeries.AreaBorder.Color = Color.Black;
							HideMaxLicAreaSeries.AreaFillEffect.Color = Color.Red;
							HideMaxLicAreaSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Red);

							LingerAreaSeries.AreaFillEffect.Color = Color.Blue;
							LingerAreaSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Blue);
							LingerAreaSeries.AreaBorder.Color = Color.Black;

							Denial.PointFillEffect.SetSolidColor(Color.Yellow);
							Denial.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);
							Denial.PointBorder.Color = Color.DarkBlue;

							DeniedUsers.PointFillEffect.SetSolidColor(Color.SkyBlue);
							DeniedUsers.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
							DeniedUsers.PointBorder.Color = Color.DarkBlue;

						}
						else if (!DataObject.BColorOn)
						{
							areaSeries1.AreaBorder.Color = Color.Black;
							areaSeries1.AreaFillEffect.Color = Color.Black;
							standardFrame1.Border.Color = Color.Black;

							HideMaxLicAreaSeries.AreaBorder.Color = Color.Black;
							HideMaxLicAreaSeries.AreaFillEffect.Color = Color.Black;
							HideMaxLicAreaSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

							LingerAreaSeries.AreaBorder.Color = Color.Black;
							LingerAreaSeries.AreaFillEffect.Color = Color.Black;
							LingerAreaSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

							Denial.PointFillEffect.SetSolidColor(Color.Black);
							Denial.PointBorder.Color = Color.Black;

							DeniedUsers.PointFillEffect.SetSolidColor(Color.Black);
							DeniedUsers.PointBorder.Color = Color.Black;

							areaSeries1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
							Denial.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
							DeniedUsers.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
						}
						((Series)chart.Series[0]).GetDataSeries(DataSeriesMask.Labels, (DataSeriesMask)(DataSeriesMask.X | DataSeriesMask.Values), false);
						// The same 32000-row threshold and 6400-point cap as the line branch
						// apply.
						long chartDataCount = 0L;
						bool bResample;
						chartDataCount = dsChartOutput.Tables[0].Rows.Count;
						if (chartDataCount > 32000)
						{
							bResample = true;
						}
						else
						{
							bResample = false;
							chartDataCount = chartDataCount / 6400L / 4L * 6400L * 4L;
						}
						//resample if datapoints count is higher than 32000
						if (bResample)
						{
							dataResampler.Reset();
							dataResamplerX.Reset();
							dataResamplerLinger.Reset();
							dataResampler.MaxAllowedDataPoints = 6400;
							dataResampler.ValuesCount = Convert.ToInt32(chartDataCount);
							dataResamplerX.MaxAllowedDataPoints = 6400;
							dataResamplerX.ValuesCount = Convert.ToInt32(chartDataCount);
							dataResamplerLinger.MaxAllowedDataPoints = 6400;
							dataResamplerLinger.ValuesCount = Convert.ToInt32(chartDataCount);
						}
						if (dsChartOutput.Tables[0].Rows.Count > 0)
						{
							try
							{
								if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
								{
									dateTime = Convert.ToDateTime(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[0]["dtDateTime"].ToString()).ToShortDateString());
								}
								else
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[0]["dtDateTime"].ToString());
								}
							}
							catch (Exception lErr)
							{
								// If the first row's time cannot be parsed whole, its text up to
								// the first space is parsed as a date instead; if that fails too,
								// the outer catch ends the run.
								CGlobalLogging.Error("ContinousChart->Region FillEffect true->Line:1114", lErr.Source + "~" + lErr.StackTrace + "~" + lErr.Message + Environment.NewLine + dsChartOutput.Tables[0].Rows[0]["dtDateTime"].ToString());
								dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[0]["dtDateTime"].ToString().Split(' ')[0].ToString());
							}
						}
						bool Flag = false;
						DataTable dt1 = dsChartOutput.Tables[1];
						// The same table swap as the line branch: afterwards table 0 is the
						// RemoveDuplicate result and table 1 the original table 1.
						DataTable dt2 = clsErrorLog.RemoveDuplicate(dsChartOutput.Tables[0]);
						dsChartOutput.Tables.RemoveAt(0);
						dsChartOutput.Tables.Add(dt2);
						dsChartOutput.Tables.RemoveAt(0);
						dsChartOutput.Tables.Add(dt1);
						if (fromDate >= dateTime)
						{
							((AxisScaleValue)chart.Axis(StandardAxis.PrimaryX).DateTimeScale).Min = dateTime.ToOADate();
						}
						int count = 0;

						// The same gap-filling walk as the line branch, with zero points going
						// only to the used area.
						for (int i = 0; i < dsChartOutput.Tables[0].Rows.Count; i++)
						{
							try
							{
								if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
								{
									if (dateTime.ToString("yyyyMMdd") == Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToString("yyyyMMdd"))
									{
										Flag = true;
									}
									else
									{
										Flag = false;
										if (dateTime > Convert.ToDateTime(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()))
										{
											dateTime = Convert.ToDateTime(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString());
											Flag = true;
										}
									}
								}
								else if (dateTime == Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()))
								{
									Flag = true;
								}
								else
								{
									Flag = false;
									if (dateTime > Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()))
									{
										dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
										Flag = true;
									}
								}
							}
							catch (Exception lErr)
							{
								CGlobalLogging.Error("ContinousChart->After Region FillEffect true->Line:1142", lErr.Source + "~" + lErr.StackTrace + "~" + lErr.Message + Environment.NewLine + dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
								new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart()->After Region FillEffect true->Line:1142", lErr.Message.ToString() + "-->" + lErr.Source.ToString() + Environment.NewLine + lErr.StackTrace.ToString() + Environment.NewLine + lErr.ToString(), "0");
								dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString().Split(' ')[0].ToString());
							}
							if (Flag)
							{
								try
								{
									if (bResample)
									{
										dataResampler.AddValueY(Convert.ToInt32(Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["UsedLic"].ToString())));
										dataResampler.AddValueX(Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
									}
									else
									{
										((IList)areaSeries1.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["UsedLic"].ToString()));
										// Non-Group tabs read the issued value from table 1 at
										// this row's index, or from its single row, unless
										// MaxLicIssued is set.
										if (DataObject.SelectedTabName != "Group")
										{
											if (dsChartOutput.Tables[1].Rows.Count > 1)
											{
												long lngMaxLicIssued = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[System.Math.Min(i, dsChartOutput.Tables[1].Rows.Count - 1)]["MaxLic"].ToString()) : MaxLicIssued;
												((IList)HideMaxLicAreaSeries.Values).Add((object)lngMaxLicIssued);
											}
											else if (dsChartOutput.Tables[1].Rows.Count == 1)
											{
												long lngMaxLicIssuedByTime = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[0]["MaxLic"].ToString()) : MaxLicIssued;
												((IList)HideMaxLicAreaSeries.Values).Add((object)lngMaxLicIssuedByTime);
											}
										}
										else if ((DataObject.SelectedTabName == "Group") && dsChartOutput.Tables[1].Rows.Count <= 0)
										{
											if ((MaxLicIssuedByDate > 0))
											((IList)HideMaxLicAreaSeries.Values).Add(MaxLicIssuedByDate);
										}
										if (!dsChartOutput.Tables[0].Rows[i]["Linger"].ToString().Trim().Equals(string.Empty))
										{
											((IList)LingerAreaSeries.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["Linger"].ToString()));
											((IList)LingerAreaSeries.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
										}
										if (dsChartOutput.Tables[0].Columns.Contains("Denials"))
										{
											if (Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["Denials"].ToString()) != 0)
											{
												((IList)Denial.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["Denials"].ToString()));
												((IList)Denial.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
											}
											if (Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["DeniedUsers"].ToString()) != 0)
											{
												((IList)DeniedUsers.Values).Add((object)Convert.ToInt32(dsChartOutput.Tables[0].Rows[i]["DeniedUsers"].ToString()));
												((IList)DeniedUsers.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
											}
										}
										((IList)areaSeries1.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
										// The issued area's X value follows the same tab
										// conditions as in the line branch.
										if ((DataObject.SelectedTabName != "Group") || ((DataObject.SelectedTabName == "Group") && dsChartOutput.Tables[1].Rows.Count <= 0 && MaxLicIssuedByDate > 0))
										{
											((IList)HideMaxLicAreaSeries.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToOADate());
										}
									}
								}
								catch (Exception lErr)
								{
									new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart() 6", lErr.Message.ToString() + "-->" + lErr.Source.ToString() + Environment.NewLine + lErr.StackTrace.ToString() + Environment.NewLine + lErr.ToString(), "0");
									CGlobalLogging.Error("ContinousChart", lErr.Source + " " + lErr.StackTrace + " " + lErr.Message);
								}

								// The row's time is read by column name here, so column order does
								// not matter in this branch.
								if (DataObject.BOneDayInterval)
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
									dateTime = Convert.ToDateTime(dateTime.ToShortDateString());
									dateTime = dateTime.AddDays(1.0);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
									dateTime = Convert.ToDateTime(dateTime.ToShortDateString());
									dateTime = dateTime.AddDays(7);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
									dateTime = Convert.ToDateTime(dateTime.ToShortDateString());
									dateTime = dateTime.AddMonths(1);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
									dateTime = Convert.ToDateTime(dateTime.ToShortDateString());
									dateTime = dateTime.AddYears(1);
								}
								else
								{
									dateTime = Convert.ToDateTime(dsChartOutput.Tables[0].Rows[i]["dtDateTime"].ToString());
									dateTime = dateTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
								}
							}
							else
							{
								// The later row is visited again and a zero fills the used area at
								// dateTime.
								i--;
								try
								{
									if (bResample)
									{
										dataResampler.AddValueY(0.0);
										dataResampler.AddValueX(dateTime.ToOADate());
									}
									else
									{
										((IList)areaSeries1.Values).Add((object)0);
										((IList)areaSeries1.XValues).Add((object)dateTime.ToOADate());
									}
								}
								catch (Exception lErr)
								{
									new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart() 7", lErr.Message.ToString() + "-->" + lErr.Source.ToString() + Environment.NewLine + lErr.StackTrace.ToString() + Environment.NewLine + lErr.ToString(), "0");
									CGlobalLogging.Error("ContinousChart", lErr.Source + " " + lErr.StackTrace + " " + lErr.Message);
								}
								if (DataObject.BOneDayInterval)
								{
									dateTime = dateTime.AddDays(1.0);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
								{
									dateTime = dateTime.AddDays(7);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
								{
									dateTime = dateTime.AddMonths(1);
								}
								else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
								{
									dateTime = dateTime.AddYears(1);
								}
								else
								{
									dateTime = dateTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
								}
							}
							count++;
						}
						// Every table 1 row goes into the issued area at its own time, without the
						// '0' filter used in the line branch.
						if (DataObject.SelectedTabName == "Group" && dsChartOutput.Tables[1].Rows.Count > 0)
						{
							for (int i = 0; i < dsChartOutput.Tables[1].Rows.Count; i++)
							{
								long lngMaxLicIssuedByTime = MaxLicIssued == 0 ? Convert.ToInt64(dsChartOutput.Tables[1].Rows[i]["MaxLic"].ToString()) : MaxLicIssued;
								((IList)HideMaxLicAreaSeries.Values).Add((object)lngMaxLicIssuedByTime);
								((IList)HideMaxLicAreaSeries.XValues).Add((object)Convert.ToDateTime(dsChartOutput.Tables[1].Rows[i]["dtDateTime"].ToString()).ToOADate());
							}
						}
						// Only the resampled used values are copied; the issued and borrow areas
						// get nothing further in a resampled run.
						if (bResample)
						{
							int k = dataResampler.arrValuesY.Count;
							for (int m = 0; m <= k - 1; m++)
							{
								((IList)areaSeries1.Values).Add((object)dataResampler.arrValuesY[m]);
							}
							k = dataResampler.arrValuesX.Count;
							for (int n = 0; n <= k - 1; n++)
							{
								((IList)areaSeries1.XValues).Add((object)dataResampler.arrValuesX[n]);
							}
						}
						// These visibility rules are the same as in the line branch.
						areaSeries1.Name = "Used Licenses";
						areaSeries1.UseXValues = true;
						HideMaxLicAreaSeries.Name = "Issued Licenses";
						HideMaxLicAreaSeries.UseXValues = true;
						LingerAreaSeries.Visible = false;
						LingerAreaSeries.Name = "Borrow";
						LingerAreaSeries.UseXValues = DataObject.BorrowedUsed;
						LingerAreaSeries.Visible = DataObject.BorrowedUsed;
						HideMaxLicAreaSeries.Visible = !DataObject.BHideMaxLicChecked;
						HideMaxLicAreaSeries.UseXValues = !DataObject.BHideMaxLicChecked;
						Denial.UseXValues = (DataObject.BDenailsChecked);
						DeniedUsers.UseXValues = (DataObject.BDenailsChecked);
						Denial.Visible = DataObject.BDenailsChecked;
						DeniedUsers.Visible = DataObject.BDenailsChecked;
					}
					// The legend is placed by margins of 97 and 15 on the control at iTabInd.
					chart.Axis(StandardAxis.PrimaryX).Visible = true;
					Legend legend1 = ofChartReturn[iTabInd].Legends[0];
					legend1.Data.TextProps.TextType = TextType.TextNoEffects;
					legend1.HorizontalMargin = 97;
					legend1.VerticalMargin = 15;

					// Title and axis text colours come from two more per-user keys with the same
					// rule as the walls. A 0 or a missing value means the default: RGB(87, 118,
					// 157) for the title, and black for axis text, the three free labels and the
					// legend.
					RegistryKey getKeyT = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\SetTitleColor");
					RegistryKey getKeyA = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\SetAxisColors");
					if (getKeyT != null)
					{
						int intColor = Convert.ToInt32(getKeyT.GetValue("iTitleColor"));
						if (intColor != 0)
						{
							chartLabel1.TextProps.FillEffect.Color = Color.FromArgb(intColor);
						}
						else
						{
							chartLabel1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
						}
					}
					else
					{
						chartLabel1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
					}
					if (getKeyA != null)
					{
						// One iAxisColor value colours both axes' text, the three free labels and
						// the legend text.
						if (Convert.ToInt32(getKeyA.GetValue("iAxisColor")) != 0)
						{
							chartLabel2.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(getKeyA.GetValue("iAxisColor")));
							chartLabel3.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(getKeyA.GetValue("iAxisColor")));
							chartLabel4.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(getKeyA.GetValue("iAxisColor")));
							chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(getKeyA.GetValue("iAxisColor")));
							chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(getKeyA.GetValue("iAxisColor")));
							legend1.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(getKeyA.GetValue("iAxisColor")));
						}
						else
						{
							chartLabel2.TextProps.FillEffect.Color = Color.Black;
							chartLabel3.TextProps.FillEffect.Color = Color.Black;
							chartLabel4.TextProps.FillEffect.Color = Color.Black;
							chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
							chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
							legend1.Data.TextProps.FillEffect.Color = Color.Black;
						}
					}
					else
					{
						chartLabel2.TextProps.FillEffect.Color = Color.Black;
						chartLabel3.TextProps.FillEffect.Color = Color.Black;
						chartLabel4.TextProps.FillEffect.Color = Color.Black;
						chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
						chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
						legend1.Data.TextProps.FillEffect.Color = Color.Black;
					}
					// Success path: BSuccess is set, both chart-return flags are cleared, and
					// IMaxLic reports the Y axis maximum.
					DataObject.BSuccess = true;
					DataObject.BFirstChartReturn = false;
					DataObject.BSecondChartReturn = false;
					DataObject.IMaxLic = MaxLicIssuedByTime;
					// Settings are applied again to this tab's chart and to every later slot up to
					// the first empty one, so tabs after iTabInd are refreshed too. ApplySeeting's
					// return value replaces each first chart.
					for (int i = iTabInd; i < ofChartReturn.Length; i++)
					{
						if (ofChartReturn[i] == null)
						{
							break;
						}
						else
						{
							ofChartReturn[i].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, ofChartReturn[i].Charts[0]);
						}
					}
					// Scheduled runs save the finished chart at iTabInd as an image through
					// SaveImage.
					if (objSchedule != null)
					{
						new CommonMethosService().SaveImage(ofChartReturn[iTabInd], DataObject, objSchedule);
					}
				}
			}
			catch (Exception ex)
			{
				// Any other failure is logged and the array returned as built so far; BSuccess
				// keeps the value it had when the failure happened.
				new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart() 8", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
				CGlobalLogging.Error("ContinousChart", ex.Source + " " + ex.StackTrace + " " + ex.Message);
			}
			return ofChartReturn;
		}
	}
}
