/*
 * Draws hours-used bar charts from a reporting service. It makes a summary chart with one bar per
 * item of one grouping, and then one chart per selected item, with that item's bars split by a
 * second grouping. The first overload either records this class for auto-charting or passes on
 * with a null schedule. The second overload reads selections and flags from DataObject, calls
 * GetDataForHoursChart or its AvoidConcurrentUsage variant, and plots the HoursUsed and Linger
 * columns as two bar series. Charts fill slots of a ChartControl array: the summary at slot k, and
 * the items from the tab count (or k + 1 without a tab control) upward. Each slot's result table
 * and request are kept in Global.dtExportData and DataObject.DrillDownInfoList, colours come from
 * current-user registry keys, and prompts appear only when Global.bAutoChart is off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using Xceed.Chart.GraphicsCore;
using DevComponents.DotNetBar;
using Xceed;

namespace SoldeVo
{
    /// <summary>
    /// The class keeps no fields of its own. All input and output pass through the DataObject
    /// argument, the optional schedule, the returned array and static Global members, so repeated
    /// calls on one instance share nothing except that outside state.
    /// </summary>
    public class ClsHourChartMultipleInOneAndMultiple
    {
        /// <summary>
        /// Every construction assigns the static licence key again. The assignment affects the
        /// chart library globally, not this instance.
        /// </summary>
        public ClsHourChartMultipleInOneAndMultiple()
        {
            // The chart library licence key is set before any chart control is created.
            Xceed.Chart.Licenser.LicenseKey = "YOUR-XCEED-CHART-LICENSE-KEY";
        }
        /// <summary>
        /// Interactive entry point. Outside auto-chart mode it returns exactly what the scheduled
        /// overload returns. The schedule passed is null, so that overload names the tab and saves
        /// no images.
        /// </summary>
        public Xceed.Chart.ChartControl[] HourChartMulipleInOneAndMultiple(DataObject DataObject)
        {
            // In auto-chart mode, the first overload only records which class should draw and
            // returns a one-slot empty array. The chart is built by the overload that takes a
            // schedule.
            if (Global.bAutoChart)
            {
                DataObject.ChartClsToCall = "ClsHourChartMultipleInOneAndMultiple";
                return new Xceed.Chart.ChartControl[1];
            }
            
            // A null schedule is what the later objSchedule checks treat as the interactive path.
            // It decides whether the tab title is written, whether item tabs are created and
            // whether images are saved.
            return HourChartMulipleInOneAndMultiple(DataObject, null);
        }
        /// <summary>
        /// Builds the summary chart and then the per-item charts in one call. Most refusals and
        /// failures return a fresh, empty 1001-slot array. A thrown per-item service error returns
        /// a one-slot array instead, and success returns the array that RemoveTabItem supplied,
        /// after the charts are drawn into it. Side effects on DataObject and Global stay in place
        /// even when an empty array is returned.
        /// </summary>
        public Xceed.Chart.ChartControl[] HourChartMulipleInOneAndMultiple(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            DateTime dt;
            // Both lists are replaced by DataObject's own lists before they are read, so these
            // empty instances are never used for data.
            ArrayList AlItemList = new ArrayList();
            ArrayList AlItemDescList = new ArrayList();          
            // Each selection string holds one grouping's comma-separated selection as sent to the
            // service. In the first pass a string is filled only when GroupName mentions its
            // grouping and the grouping's flag is set. In the second pass only the flag decides.
            string strFeatures = string.Empty;
            string strServers = string.Empty;
            string strUsers = string.Empty;
            string strHosts = string.Empty;
            string strFeatureGroup = string.Empty;
            string strServerGroup = string.Empty;
            string strUserGroup = string.Empty;
            string strHostGroup = string.Empty;
            // strDesc, strSDesc, strUDesc and strHDesc hold the display text for features,
            // servers, users and hosts. They are filled only in the first pass and never reset, so
            // the per-item headers and the choice of label column read the first pass's values.
            string strDesc = string.Empty;
            string strSDesc = string.Empty;
            string strUDesc = string.Empty;
            string strHDesc = string.Empty;
            string strFGroupDesc = string.Empty;
            string strSGroupDesc = string.Empty;
            string strUGroupDesc = string.Empty;
            string strHGroupDesc = string.Empty;
            // Counts how many grouping flags are set. It is incremented only in the per-item pass,
            // and there it decides whether a second and a third header part are built.
            int iGroupByCount = 0;
            // In the first pass this collects the summary's selection text. In the per-item pass
            // it is reset to a single prefix such as "Feature: ", and that exact string later
            // chooses which request field is narrowed to one item.
            string strHourHeader = string.Empty;
            string strHourHourHeader = string.Empty;
            // Holds a result column name. It is sent to the service as StrMultipleInOneText and is
            // used to read x-axis labels from each returned row, so it has to name a column of the
            // returned table.
            string strMultipleInOneText = string.Empty;

            strFeatures = string.Empty;
            strServers = string.Empty;
            strUsers = string.Empty;
            strHosts = string.Empty;
            strFeatureGroup = string.Empty;
            strServerGroup = string.Empty;
            strUserGroup = string.Empty;
            strHostGroup = string.Empty;
            strDesc = string.Empty;
            strSDesc = string.Empty;
            strUDesc = string.Empty;
            strHDesc = string.Empty;
            strFGroupDesc = string.Empty;
            strSGroupDesc = string.Empty;
            strUGroupDesc = string.Empty;
            strHGroupDesc = string.Empty;
            // The two lists are created only when absent. Existing lists are appended to rather
            // than cleared, so entries from earlier runs stay ahead of this run's entries.
            if (DataObject.ArlCreatedDateTime == null)
            {
                DataObject.ArlCreatedDateTime = new ArrayList();
            }
            if (DataObject.ICurrentChartType == null)
            {
                DataObject.ICurrentChartType = new ArrayList();
            }
            // StrInterval is reduced to the bare number, such as "60 minutes" to "60". The warning
            // branches below compare against these plain values, and the value is sent to the
            // service as is.
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();
            // A grouping adds to the summary header only when GroupName contains its name and its
            // flag is set. A comma anywhere in the display text switches the label to the plural
            // form. Example: display text "A, B" appends "Features: A, B ; ", while "A" appends
            // "Feature: A ; ".
            if (DataObject.GroupName.Contains("Features"))
            {
                if (DataObject.HoursFeature)
                {
                    strFeatures = DataObject.CHoursFeatures;
                    strDesc = DataObject.CHoursFeaturesDec;
                    if (strDesc.IndexOf(",") == -1)
                    {
                        strHourHeader = strHourHeader + "Feature: " + strDesc + " ; ";
                    }
                    else
                    {
                        strHourHeader = strHourHeader + "Features: " + strDesc + " ; ";
                    }
                }
            }
            if (DataObject.GroupName.Contains("Servers"))
            {
                if (DataObject.HoursServer)
                {
                    strServers = DataObject.CHoursServers;
                    strSDesc = DataObject.CHoursServersDec;
                    if (strSDesc .IndexOf(",") == -1)
                    {
                        strHourHeader = strHourHeader + "Server: " + strSDesc + " ; ";
                    }
                    else
                    {
                        strHourHeader = strHourHeader + "Servers: " + strSDesc + " ; ";
                    }
                }
            }
            if (DataObject.GroupName.Contains("Users"))
            {
                if (DataObject.HoursUser)
                {
                    strUsers = DataObject.CHoursUser;
                    strUDesc = DataObject.CHoursUserDec;
                    if (strUDesc .IndexOf(",") == -1)
                    {
                        strHourHeader = strHourHeader + "User: " + strUDesc + " ; ";
                    }
                    else
                    {
                        strHourHeader = strHourHeader + "Users: " + strUDesc + " ; ";
                    }
                }
            }
            if (DataObject.GroupName.Contains("Hosts"))
            {
                if (DataObject.HoursHost)
                {
                    strHosts = DataObject.CHoursHost;
                    strHDesc = DataObject.CHoursHostDec;
                    if (strHDesc.IndexOf(",") == -1)
                    {
                        strHourHeader = strHourHeader + "Host: " + strHDesc + " ; ";
                    }
                    else
                    {
                        strHourHeader = strHourHeader + "Hosts: " + strHDesc + " ; ";
                    }
                }
            }
            // The four group branches have no separate display text, so the selection string
            // itself is shown in the header.
            if (DataObject.GroupName.Contains("Feature Groups"))
            {
                if (DataObject.HoursFeatureGroup)
                {
                    strFeatureGroup = DataObject.CHoursFeatureGroup;
                    if (strFeatureGroup .IndexOf(",") == -1)
                    {
                        strHourHeader = strHourHeader + "Feature Group: " + strFeatureGroup + " ; ";
                    }
                    else
                    {
                        strHourHeader = strHourHeader + "Feature Groups: " + strFeatureGroup + " ; ";
                    }
                }
            }
            if (DataObject.GroupName.Contains("Server Groups"))
            {
                if (DataObject.HoursServerGroup)
                {
                    strServerGroup = DataObject.CHoursServerGroup;
                    if (strServerGroup .IndexOf(",") == -1)
                    {
                        strHourHeader = strHourHeader + "Server Group: " + strServerGroup + " ; ";
                    }
                    else
                    {
                        strHourHeader = strHourHeader + "Server Groups: " + strServerGroup + " ; ";
                    }
                }
            }
            if (DataObject.GroupName.Contains("User Groups"))
            {
                if (DataObject.HoursUserGroup)
                {
                    strUserGroup = DataObject.CHoursUserGroup;
                    if (strUserGroup.IndexOf(",") == -1)
                    {
                        strHourHeader = strHourHeader + "User Group: " + strUserGroup + " ; ";
                    }
                    else
                    {
                        strHourHeader = strHourHeader + "User Groups: " + strUserGroup + " ; ";
                    }
                }
            }
            if (DataObject.GroupName.Contains("Host Groups"))
            {
                if (DataObject.HoursHostGroup)
                {
                    strHostGroup = DataObject.CHoursHostGroup;
                    if (strHostGroup.IndexOf(",") == -1)
                    {
                        strHourHeader = strHourHeader + "Host Group: " + strHostGroup + " ; ";
                    }
                    else
                    {
                        strHourHeader = strHourHeader + "Host Groups: " + strHostGroup + " ; ";
                    }
                }
            }

            // The summary pass never reads these lists. The per-item pass resets them and then
            // loads them from DataObject again before using them.
            AlItemList = DataObject.HoursItemList;
            AlItemDescList = DataObject.HoursItemDescList;
            // MultipleInOne picks the data column used for the summary x-axis. "Not In Use" falls
            // back to the first grouping whose flag is set and whose selection is non-empty, in
            // the order below.
            if (DataObject.MultipleInOne == "Not In Use")
            {

                // The fallback tests the flags in a fixed order and takes the first match.
                // Example: with HoursServer and HoursUser both set and both selections non-empty,
                // servers come earlier, so "ServerNameDesc" is chosen. If nothing matches, the
                // column name stays empty.
                if (DataObject.HoursFeature && strFeatures != string.Empty)
                {
                    strMultipleInOneText = "AppNameDesc";	                    
                }
                else if (DataObject.HoursServer && strServers != string.Empty)
                {
                    strMultipleInOneText = "ServerNameDesc"; 
                }
                else if (DataObject.HoursUser && strUsers != string.Empty)
                {
                    strMultipleInOneText = "UserName"; 
                }
                else if (DataObject.HoursHost && strHosts != string.Empty)
                {
                    strMultipleInOneText = "UserHost"; 
                }
                else if (DataObject.HoursFeatureGroup && strFeatureGroup != string.Empty)
                {
                    strMultipleInOneText = "AppGroup"; 
                }
                else if (DataObject.HoursServerGroup && strServerGroup != string.Empty)
                {
                    strMultipleInOneText = "ServerGroup"; 
                }
                else if (DataObject.HoursUserGroup && strUserGroup != string.Empty)
                {
                    strMultipleInOneText = "UserGroup"; 
                }
                else if (DataObject.HoursHostGroup && strHostGroup != string.Empty)
                {
                    strMultipleInOneText = "HostGroup"; 
                }

            }
            else if (DataObject.MultipleInOne == "Features")
            {
                strMultipleInOneText = "AppNameDesc"; 
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                strMultipleInOneText = "ServerNameDesc"; 
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                strMultipleInOneText = "AppGroup"; 
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                strMultipleInOneText = "ServerGroup"; 
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                strMultipleInOneText = "UserGroup"; 
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                strMultipleInOneText = "HostGroup"; 
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                strMultipleInOneText = "UserName"; 
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                strMultipleInOneText = "UserHost"; 
            }

            if (!Global.bAutoChart)
            {
                // This check runs only interactively. It stops a MultipleInOne grouping whose own
                // selection is unset or empty.
                if ((((DataObject.MultipleInOne == "Features") && (!DataObject.HoursFeature || strFeatures == string.Empty)) ||
                    ((DataObject.MultipleInOne == "Servers") && (!DataObject.HoursServer || strServers == string.Empty))
                    || ((DataObject.MultipleInOne == "Feature Groups") && (!DataObject.HoursFeatureGroup || strFeatureGroup == string.Empty))
                   || ((DataObject.MultipleInOne == "Server Groups") && (!DataObject.HoursServerGroup || strServerGroup == string.Empty))
                   || ((DataObject.MultipleInOne == "User Groups") && (!DataObject.HoursUserGroup || strUserGroup == string.Empty))
                   || ((DataObject.MultipleInOne == "Host Groups") && (!DataObject.HoursHostGroup || strHostGroup == string.Empty))))
                {
                    // Users and Hosts are not tested by the condition above, so in this pass those
                    // two choices always go on.
                    string strErrmsg = string.Empty;
                    // A Features or Servers grouping with either its flag or its text set passes
                    // without a message and goes on. Any other failing combination shows a message
                    // and stops.
                    if (DataObject.MultipleInOne == "Features" && (DataObject.HoursFeature || strFeatures != string.Empty))
                    {
                        strErrmsg = string.Empty;
                    }
                    else if (DataObject.MultipleInOne == "Servers" && (DataObject.HoursServer || strServers != string.Empty))
                    {
                        strErrmsg = string.Empty;
                    }
                    else
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                        // An empty 1001-slot array is the value returned when no chart is made, in
                        // every path of this method except the one-slot returns.
                        return new Xceed.Chart.ChartControl[1001];
                    }

                }
            }
            // Dates, interval and group name are copied into locals here and placed into the
            // summary request further down.
            DateTime dtMinDate = DataObject.FromDate;
            DateTime dtMaxDate = DataObject.ToDate;

            string sInterVal = DataObject.StrInterval;
            string sGroupName = DataObject.GroupName;
            // TimeFrame must hold a start and an end joined by "-". Both parts are read by index
            // when the request is built.
            string[] arrTimeFrame = DataObject.TimeFrame.Split('-');
            string strFromDate = string.Empty;
            string strToDate = string.Empty;
            string strHeader2 = string.Empty;
            string strHeader3 = string.Empty;
            // This array is replaced twice, first by a new array and then by RemoveTabItem's
            // result, before any slot is used.
            Xceed.Chart.ChartControl[] ChartExport = new Xceed.Chart.ChartControl[1001];

            Xceed.Chart.Standard.ChartLabel lblHeader;
            Xceed.Chart.Core.Chart chart;
            dt = DataObject.FromDate;
            // ToShortDateString follows the current culture, so the header's date text changes
            // with the machine's regional settings.
            strFromDate = dt.ToShortDateString();
            // Both branches format ToDate in the same way, so the preset value has no effect on
            // strToDate.
            if (DataObject.BFromToChecked || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days"
      || DataObject.StrPresetValue == "Last 24 hours" || DataObject.StrPresetValue == "Last 14 days"
      || DataObject.StrPresetValue == "Last 21 days" || DataObject.StrPresetValue == "Last 2 month"
      || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month"
      || DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month"
      || DataObject.StrPresetValue == "Last 12 month")
      {
                dt = DataObject.ToDate;
                strToDate = dt.ToShortDateString();
            }
            else
            {
                dt = DataObject.ToDate;
                strToDate = dt.ToShortDateString();
            }

            // "<Unassigned>" is turned into plain text before the header is XML-escaped. Without
            // this, the angle brackets would be escaped and show up literally in the title.
            if (strHourHeader.Contains("<Unassigned>"))
            {
                strHourHeader = strHourHeader.Replace("<Unassigned>", "Unassigned");
            }
            // The first clean-up step removes the space only before a semicolon. Example:
            // selection text "Feature: A ; " followed by "<br/>" leaves "Feature: A; " before the
            // line break, because the space after the semicolon stops the ";<" replacement from
            // matching.
            strHeader2 = "Hours Chart" + " - " + strHourHeader + "<br/>" + "Date range: " + strFromDate + " to " + strToDate + "; Time Frame: " + DataObject.TimeFrame + ";";
            

            // result starts as No and bResult as false. A prompt is read only when bResult is
            // true, so a case that never shows a message cannot be taken as a No.
            DialogResult result;
            bool bResult = false;
            if (!Global.bAutoChart)
            {
                if (!DataObject.BMoreThanTenThousand)
                {
                    result = DialogResult.No;
                    bResult = false;
                    // The point-count warnings apply only to "This Year" and "Previous Year" at
                    // the listed intervals, and only when BMoreThanTenThousand is not set.
                    // Answering No sets BReturn and returns an empty array.
                    if (DataObject.StrInterval == "60")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }
                    else if (DataObject.StrInterval == "30")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }
                    else if (DataObject.StrInterval == "20")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }
                    else if (DataObject.StrInterval == "10")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }
                    else if (DataObject.StrInterval == "6")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }
                    if (bResult)
                    {
                        if (result == DialogResult.Yes)
                        {
                            // A Yes only switches to the wait cursor and lets the build continue.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        }
                        else
                        {
                            // This sets BReturn, but the tables and drill-down entries for this
                            // call have not been stored yet, so nothing from this run is kept.
                            DataObject.BReturn = true;
                            return new Xceed.Chart.ChartControl[1001];
                        }
                    }
                }
            }

            // intTab is both the summary's slot in ChartExport and the index of its tab in the tab
            // control.
            int intTab = 0;
            int i, k;

            // ITab is treated as one-based, so the chart goes into the zero-based slot one below
            // it. Otherwise the summary uses slot 0.
            if (DataObject.BNewChartinNewtabChecked)
            {
                // Example: ITab 3 gives slot 2. When the box is not checked, the summary reuses
                // slot 0.
                intTab = DataObject.ITab;
                intTab = intTab - 1;
            }


            // k keeps the summary chart's slot. Image saving and the final settings pass both
            // start from it.
            k = intTab;

            ChartExport = new Xceed.Chart.ChartControl[1001];

            // RemoveTabItem supplies the array, and the slot at intTab must hold a chart control,
            // because it is cleared and drawn on directly.
            ChartExport = new CommonMethosService().RemoveTabItem(ChartExport, DataObject);

            if (objSchedule != null)
            {
                // A blank schedule image name is replaced with a fixed default.
                if (objSchedule.ImageName.Trim().Equals(""))
                {
                    objSchedule.ImageName = "Continuous Chart";
                }
            }
            // The indexer expects a tab to exist already at intTab. The title is written only when
            // there is no schedule and a tab control is present.
            if (objSchedule == null && DataObject.tabControl != null)
            {
                DataObject.tabControl.Tabs[intTab].Text = "Hours Chart";
            }
            // The existing chart in this slot is cleared first, so series and labels from a
            // previous run are not stacked onto the new ones.
            ChartExport[intTab].Clear();
            // GDI+ rendering and a white base colour are set on every control this method draws,
            // the summary and each item alike.
            ChartExport[intTab].Settings.RenderDevice = RenderDevice.GdiPlus;
            ChartExport[intTab].Background.FillEffect.Color = Color.White;
            // This label object is discarded. AddHeader below returns the label it creates, and
            // only that returned label is styled.
            lblHeader = new Xceed.Chart.Standard.ChartLabel(); ;

            // The order of these replacements matters. The space and semicolon clean-up runs
            // first, while the text is still raw. "&" is escaped before "<", ">" and the quotes,
            // so the entities added later are not escaped again. The "<br/>" line break is escaped
            // along with everything else and then restored as the only live markup. Example: "A &
            // B ;<br/>" becomes "A &amp; B<br/>".
            strHeader2 = strHeader2.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<")
                .Replace("&", "&amp;").Replace("<", "&lt;")
                .Replace(">", "&gt;").Replace("\"", "&quot;")
.Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");

            lblHeader = ChartExport[intTab].Labels.AddHeader(strHeader2);

            lblHeader.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
            lblHeader.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
            lblHeader.TextProps.Backplane.Visible = false;
            lblHeader.TextProps.TextType = TextType.XMLFormatted;
            // This colour is a default that the title-colour registry key below may override.
            lblHeader.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
            
            // Headers longer than 120 characters are moved up, which leaves room for the second
            // line.
            if (strHeader2 .Length > 120)
            {
                lblHeader.HorizontalMargin = 10;
                lblHeader.VerticalMargin = 1;

            }
            else
            {
                lblHeader.HorizontalMargin = 10;
                lblHeader.VerticalMargin = 3;
            }


            chart = ChartExport[intTab].Charts[0];
            chart.MarginMode = Xceed.Chart.GraphicsCore.MarginMode.Relative;
            // With relative margins, these values are percentages of the control size.
            chart.Margins = new RectangleF(15, 12, 70, 70);

            // The x-axis shows one position per bar and takes its text only from the labels added
            // by hand in the plotting loop.
            chart.Axis(StandardAxis.Depth).Visible = false;
            chart.Axis(StandardAxis.PrimaryX).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Dimension;
            chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
            chart.Axis(StandardAxis.PrimaryX).StaggerTexts = true;


            // The x-axis settings are applied twice. The later values win: labels at 45 degrees,
            // not staggered, and right-aligned.
            chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
            chart.Axis(StandardAxis.PrimaryX).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Dimension;
            chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
            chart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
            chart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;

            chart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
            chart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.XMLFormatted;
            chart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;

            chart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
            chart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.XMLFormatted;
            // Only the y-axis maximum and step are set, and only after the data arrives. Until
            // then the numeric scale is incomplete.
            chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
            chart.Axis(StandardAxis.PrimaryY).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Numeric;
            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.FormatNumber;
            chart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = Xceed.Chart.Core.MajorTickModeNumeric.AutoStepAndMajorUnit;
            

            // The gradients start as white to white. The registry blocks below then replace the
            // begin and end colours one by one, so with no stored colours the walls and background
            // stay plain white.
            ChartExport[intTab].Background.FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.DownDiagonal, Xceed.Chart.GraphicsCore.GradientVariant.GradientVariant3, Color.White, Color.White);
            chart.Wall(ChartWallType.Left).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.GradientVariant1, Color.White, Color.White);
            chart.Wall(ChartWallType.Back).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.GradientVariant1, Color.White, Color.White);
            chart.Wall(ChartWallType.Floor).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.GradientVariant1, Color.White, Color.White);

            // Four current-user keys hold the wall begin and end colours and the surrounding begin
            // and end colours. Each is opened read-only and handled on its own, so any mix of
            // present and missing keys works.
            RegistryKey registerChartBGBegin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            RegistryKey registerChartBGEnd = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            RegistryKey registerChartBGBeginSurr = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            RegistryKey registerChartBGEndSurr = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            if (registerChartBGBegin != null)
            {
                // Convert.ToInt32 of a missing value gives 0. Both a missing value and a stored 0
                // fall back to white.
                int iChartBgBegin = Convert.ToInt32(registerChartBGBegin.GetValue("iChartBegin"));
                if (iChartBgBegin != 0)
                {
                    // The stored integer is read as a full ARGB value, alpha included.
                    Color colorChartBGBegin = Color.FromArgb(iChartBgBegin);
                    chart.Wall(ChartWallType.Left).FillEffect.BeginColor = colorChartBGBegin;
                    chart.Wall(ChartWallType.Back).FillEffect.BeginColor = colorChartBGBegin;
                    chart.Wall(ChartWallType.Floor).FillEffect.BeginColor = colorChartBGBegin;
                }

                else
                {
                    chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                chart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
            }
            if (registerChartBGEnd != null)
            {
                // The wall end colour follows the same rule as the begin colour: a missing key, a
                // missing value or a 0 gives white.
                int iChartBgEnd = Convert.ToInt32(registerChartBGEnd.GetValue("iChartEnd"));
                if (iChartBgEnd != 0)
                {
                    Color colorChartBGEnd = Color.FromArgb(iChartBgEnd);
                    chart.Wall(ChartWallType.Left).FillEffect.EndColor = colorChartBGEnd;
                    chart.Wall(ChartWallType.Back).FillEffect.EndColor = colorChartBGEnd;
                    chart.Wall(ChartWallType.Floor).FillEffect.EndColor = colorChartBGEnd;
                }

                else
                {
                    chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                chart.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
            }
            if (registerChartBGBeginSurr != null)
            {
                // The surrounding colours go on the whole control's background, not on the chart
                // walls.
                int iChartBeginSurround = Convert.ToInt32(registerChartBGBeginSurr.GetValue("iChartSurrBegin"));
                if (iChartBeginSurround != 0)
                {
                    Color colorChartBeginSurround = Color.FromArgb(iChartBeginSurround);
                    ChartExport[intTab].Background.FillEffect.BeginColor = colorChartBeginSurround;
                }
                else
                {
                    ChartExport[intTab].Background.FillEffect.BeginColor = Color.White;
                }

            }
            else
            {
                ChartExport[intTab].Background.FillEffect.BeginColor = Color.White;
            }

            if (registerChartBGEndSurr != null)
            {
                int iChartEndSurround = Convert.ToInt32(registerChartBGEndSurr.GetValue("iChartSurrEnd"));

                if (iChartEndSurround != 0)
                {
                    Color colorChartEndSurround = Color.FromArgb(iChartEndSurround);
                    ChartExport[intTab].Background.FillEffect.EndColor = colorChartEndSurround;
                }
                else
                {
                    ChartExport[intTab].Background.FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                ChartExport[intTab].Background.FillEffect.EndColor = Color.White;
            }

            //Label For Report Labels
            Xceed.Chart.Standard.ChartLabel lblReportHeader = new Xceed.Chart.Standard.ChartLabel();
            lblReportHeader.Text = string.Empty;
            lblReportHeader.HorizontalMargin = 50;
            lblReportHeader.VerticalMargin = 97;
            lblReportHeader.TextProps.HorzAlign = HorzAlign.Left ;
            lblReportHeader.TextProps.VertAlign = VertAlign.Top ;
            lblReportHeader.TextProps.Font = new Font("Arial", 10);
            lblReportHeader.TextProps.TextType = TextType.XMLFormatted;
            lblReportHeader.TextProps.Backplane.Visible = false;
            ChartExport[intTab].Labels.Add(lblReportHeader);

            //Label for Server
            Xceed.Chart.Standard.ChartLabel lblServer = new Xceed.Chart.Standard.ChartLabel();
            // This is the y-axis caption, rotated 90 degrees and placed at the left edge, centred
            // vertically.
            lblServer.Text = "Hours Used";
            lblServer.HorizontalMargin = 10;
            lblServer.VerticalMargin = 50;
            lblServer.TextProps.Orientation = 90;
            lblServer.TextProps.HorzAlign = HorzAlign.Left;
            lblServer.TextProps.VertAlign = VertAlign.Center;
            lblServer.TextProps.Backplane.Visible = false;
            lblServer.TextProps.Font = new Font("Arial", 10);
            lblServer.TextProps.TextType = TextType.XMLFormatted;
            ChartExport[intTab].Labels.Add(lblServer);

            //Label for clock(At The time Of report Creation)
            Xceed.Chart.Standard.ChartLabel lblCreteadOn = new Xceed.Chart.Standard.ChartLabel();
            // The timestamp is taken once, when the chart is built, and formatted with the current
            // culture's default pattern.
            lblCreteadOn.Text = "Created On: " + System.DateTime.Now.ToString();
            lblCreteadOn.HorizontalMargin = 10;
            lblCreteadOn.VerticalMargin = 100;
            lblCreteadOn.TextProps.HorzAlign =  HorzAlign.Center ;
            lblCreteadOn.TextProps.VertAlign = VertAlign.Bottom;
            lblCreteadOn.TextProps.FillEffect.Color = Color.Black;
            lblCreteadOn.TextProps.Backplane.Visible = false;
            lblCreteadOn.TextProps.Font = new Font("Arial", 10);
            lblCreteadOn.TextProps.TextType = TextType.XMLFormatted;
            if (DataObject.BShowDateTime)
            {
                ChartExport[intTab].Labels.Add(lblCreteadOn);

                // This flag is indexed by tab slot and records whether the creation-time label was
                // added to that chart.
                DataObject.strCreatedDateTimeInMove[intTab] = "true";

            }
            else
            {
                // Clearing the flag matters when a slot is reused, because it stops an earlier
                // "true" for the same slot from surviving.
                DataObject.strCreatedDateTimeInMove[intTab] = null;
            }
            // The creation-time label is stored for every chart, even when it is not shown. This
            // keeps ArlCreatedDateTime and ICurrentChartType the same length, one entry per chart.
            DataObject.ArlCreatedDateTime.Add(lblCreteadOn);
            // The chart type selected for this run is recorded at the same position as the label
            // just added.
            DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
            // The summary request gathers every active filter at once. It never sets WeekDays,
            // which the per-item requests do.
            SoldeVo.localhost.DataContractFlex ObjDataContractFlex = new localhost.DataContractFlex();

            Xceed.Chart.Core.BarSeries BlueSerie;
            Xceed.Chart.Core.BarSeries BlackSerie;

            // Only the summary request carries DuplicateUsage. The per-item requests leave
            // bDuplicate at its default.
            ObjDataContractFlex.bDuplicate = DataObject.DuplicateUsage;
            ObjDataContractFlex.StartTimeFrame = arrTimeFrame[0].ToString();
            ObjDataContractFlex.EndTimeFrame = arrTimeFrame[1].ToString();
            // Each field holds the grouping's full comma-separated selection, or an empty string
            // when the first pass did not take that grouping.
            ObjDataContractFlex.AppName = strFeatures;
            ObjDataContractFlex.ServerName = strServers;
            ObjDataContractFlex.HourListUserName = strUsers;
            ObjDataContractFlex.HourListHostName = strHosts;
            ObjDataContractFlex.AppGroup = strFeatureGroup;
            ObjDataContractFlex.ServerGroup = strServerGroup;
            ObjDataContractFlex.UserGroup = strUserGroup;
            ObjDataContractFlex.HostGroup = strHostGroup;
            ObjDataContractFlex.GroupName = sGroupName;
            ObjDataContractFlex.StrMultipleInOneText = strMultipleInOneText;
            ObjDataContractFlex.Interval = sInterVal;
            ObjDataContractFlex.MinDate = dtMinDate;
            ObjDataContractFlex.MaxDate = dtMaxDate;
            // Concurrent usage is sent in the request and also picks which service method is
            // called below.
            ObjDataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;
            // With no grouping selection at all, no service call is made and the cleared summary
            // is dropped.
            if (ObjDataContractFlex.AppName == string.Empty && ObjDataContractFlex.ServerName == string.Empty
                && ObjDataContractFlex.AppGroup == string.Empty && ObjDataContractFlex.HourListUserName == string.Empty
                && ObjDataContractFlex.HourListHostName == string.Empty && ObjDataContractFlex.ServerGroup == string.Empty
                && ObjDataContractFlex.UserGroup == string.Empty && ObjDataContractFlex.HostGroup == string.Empty)
            {

                // This path returns quietly in both modes and shows no message.
                ChartExport[intTab].Clear();
                return new Xceed.Chart.ChartControl[1001];
            }
            DataSet dsExport = null;
            // A new service client is created for each call. Both methods take the same request
            // and return a DataSet, and only its first table is read.
            try
            {
                SoldeVo.localhost.MyServiceClient Obj = new localhost.MyServiceClient();
                if (DataObject.BConcurrentUsage)
                {
                    dsExport = Obj.GetDataForHoursChart(ObjDataContractFlex);
                }
                else
                {
                    dsExport = Obj.GetDataForHoursChart_AvoidConcurrentUsage(ObjDataContractFlex);
                }
                // The result table is kept per tab slot under a fixed name, and its request is
                // kept as drill-down information at the same index.
                if(dsExport .Tables[0].Rows .Count >0)
                {
                // The new DataTable is replaced at once by the service's table. The stored entry
                // is that table itself, renamed, not a copy.
                Global.dtExportData[intTab] = new DataTable();
                Global.dtExportData[intTab] = dsExport.Tables[0];
                Global.dtExportData[intTab].TableName = "HoursChart";
                    if (!DataObject.BNewChartinNewtabChecked)
                    {
                        // When the chart reuses the current tab, the old drill-down entries are
                        // cleared before the new one is inserted at that index.
                        DataObject.DrillDownInfoList.Clear();
                    }
                DataObject.DrillDownInfoList .Insert (intTab ,ObjDataContractFlex);
                }
                // This test is the reverse of the one above, so an empty result always returns
                // here and never reaches the plotting code.
                if (dsExport.Tables[0].Rows.Count <= 0)
                {
                    if (!Global.bAutoChart)
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these Search filter", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                        ChartExport[intTab].Clear();
                    }

                    // These two flags record whether the empty result came from a new tab or from
                    // the current tab. Exactly one of them is set.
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
                    DataObject.BSuccess = false;
                    ChartExport[intTab].Clear();
                    return new Xceed.Chart.ChartControl[1001];
                }

            }
            catch (Exception ex)
            {
                // Service errors are shown to the user interactively and only logged in auto-chart
                // mode. In both cases an empty array is returned.
                if (!Global.bAutoChart)
                {
                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
            else
                {
                    
                    // In auto-chart mode the error is written to the log under its own code, and
                    // the run ends with an empty array.
                    CGlobalLogging.Error("Error29", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                }


                return new Xceed.Chart.ChartControl[1001];
            }

            long lngMaxHoursUsed = 0;

            try
            {
                // If max() fails, for example on a non-numeric result, the error is logged and
                // lngMaxHoursUsed stays 0. The y-axis is then capped at 0.
                lngMaxHoursUsed = Convert.ToInt64(dsExport.Tables[0].Compute("max(HoursUsed)", string.Empty));
            }
            catch (Exception ex)
            {
                CGlobalLogging.Error("Error30", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
            // The maximum comes from the full service table, before the HoursUsed filter below, so
            // a filtered chart keeps the unfiltered scale.
            chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(lngMaxHoursUsed);
            if (lngMaxHoursUsed >= 10)
            {
                // The y-axis is split into about ten steps. Example: a maximum of 237 gives a step
                // of round(23.7) = 24. Any maximum below 10 uses a step of 1, so the step is never
                // 0.
                chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
            }
            else
            {
                chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
            }
            // Two bar series are created for each chart. Values are added to both in the same row
            // order, so bar i of each series belongs to the same row.
            BlueSerie = (Xceed.Chart.Core.BarSeries)chart.Series.Add(SeriesType.Bar);

            BlackSerie = (Xceed.Chart.Core.BarSeries)chart.Series.Add(SeriesType.Bar);

            BlueSerie.Name = "HoursUsed";
            BlueSerie.DataLabels.ArrowLength = 0;
            BlueSerie.DataLabels.ArrowLine.Width = 0;
            // The HoursUsed series and the Borrow series are drawn as separate bar groups, and
            // both have value labels.
            BlueSerie.MultiBarMode = MultiBarMode.Series;
            BlueSerie.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.Value;
            BlueSerie.DataLabels.Text.Font = new Font("Arial", 7);
            BlueSerie.DataLabels.Text.TextType = TextType.XMLFormatted;
            BlueSerie.DataLabels.Text.Backplane.Style = Xceed.Chart.GraphicsCore.BackplaneStyle.Bubble;
                
            // The series named "Borrow" is filled from the result's Linger column.
            BlackSerie.Name = "Borrow";
            BlackSerie.DataLabels.ArrowLength = 0;
            BlackSerie.DataLabels.ArrowLine.Width = 0;
            BlackSerie.MultiBarMode = MultiBarMode.Clustered;
            BlackSerie.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.Value;
            BlackSerie.DataLabels.Text.Font = new Font("Arial", 7);
            BlackSerie.DataLabels.Text.TextType = TextType.XMLFormatted;
            BlackSerie.DataLabels.Text.Backplane.Style = Xceed.Chart.GraphicsCore.BackplaneStyle.Bubble;

            // BColorOn chooses orange and blue over black. BFillEffectChecked chooses filled bars
            // over white bars with coloured borders. Every variant is 50 percent transparent.
            if (DataObject.BColorOn)
            {
                // Example: BColorOn set and BFillEffectChecked off give white bars with a dark
                // orange border for HoursUsed and a cornflower blue border for Borrow.
                if (DataObject.BFillEffectChecked == false)
                {
                    BlueSerie.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                    BlueSerie.BarFillEffect.SetSolidColor(Color.White);
                    BlueSerie.BarBorder.Color = Color.DarkOrange;
                    BlackSerie.BarFillEffect.SetSolidColor(Color.White);
                    BlackSerie.Appearance.DefaultFillEffect.Color = Color.White;
                    BlackSerie.BarBorder.Color = Color.CornflowerBlue;
                }
                else
                {
                    BlueSerie.Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrange);
                    BlueSerie.BarFillEffect.SetSolidColor(Color.DarkOrange);
                    BlueSerie.BarBorder.Color = Color.Black;
                    BlackSerie.BarFillEffect.SetSolidColor(Color.CornflowerBlue);
                    BlackSerie.Appearance.DefaultFillEffect.Color = Color.CornflowerBlue;
                    BlackSerie.BarBorder.Color = Color.Black;
                }

                BlueSerie.Appearance.DefaultFillEffect.SetTransparencyPercent(50f);
                BlueSerie.BarFillEffect.SetTransparencyPercent(50f);
                BlackSerie.BarFillEffect.SetTransparencyPercent(50f);
                BlackSerie.Appearance.DefaultFillEffect.SetTransparencyPercent(50f);


            }
            else
            {
                // Without colour, every bar has a black border. With fill on, both series are
                // black as well, so the two can be told apart only by their position.
                if (DataObject.BFillEffectChecked == false)
                {
                    BlueSerie.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                    BlueSerie.BarFillEffect.SetSolidColor(Color.White);
                    BlueSerie.BarBorder.Color = Color.Black;
                    BlackSerie.BarFillEffect.SetSolidColor(Color.White);
                    BlackSerie.Appearance.DefaultFillEffect.Color = Color.White;
                    BlackSerie.BarBorder.Color = Color.Black;
                }
                else
                {
                    BlueSerie.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                    BlueSerie.BarFillEffect.SetSolidColor(Color.Black);
                    BlueSerie.BarBorder.Color = Color.Black;
                    BlackSerie.BarFillEffect.SetSolidColor(Color.Black);
                    BlackSerie.Appearance.DefaultFillEffect.Color = Color.Black;
                    BlackSerie.BarBorder.Color = Color.Black;
                }
                BlueSerie.BarFillEffect.SetTransparencyPercent(50f);
                BlackSerie.BarFillEffect.SetTransparencyPercent(50f);
                BlueSerie.Appearance.DefaultFillEffect.SetTransparencyPercent(50f);
                BlackSerie.Appearance.DefaultFillEffect.SetTransparencyPercent(50f);
            }


            DataTable dt1;
            dt1 = new DataTable();
            // "All" plots the service table directly. Every other choice works through the table's
            // DefaultView.
            if (DataObject.HoursUsedCmbSelectedString == "All")
            {
                dt1 = dsExport.Tables[0];
            }
            else
            {
                DataView view;
                view = new DataView();
                // DefaultView belongs to the table kept in Global.dtExportData, so the sort and
                // row filter set here stay on that stored table's default view after this method
                // returns.
                view = dsExport.Tables[0].DefaultView;
                view.Sort = "HoursUsed";
                if (DataObject.HoursUsedCmbSelectedString == "Between")
                {
                    // The bounds are placed straight into a DataView filter expression through
                    // ToString. Both ends are inclusive. For "Between", HoursUsedFrom is the lower
                    // bound and HoursUsedTo the upper one.
                    view.RowFilter = "HoursUsed >=" + DataObject.HoursUsedFrom.ToString() + " AND HoursUsed <=" + DataObject.HoursUsedTo.ToString() + "";
                    // ToTable copies the visible rows in the view's sort order, so dt1 comes out
                    // in ascending HoursUsed order.
                    dt1 = view.ToTable();
                }
                else if (DataObject.HoursUsedCmbSelectedString == "Greater than / Equal to")
                {
                    // The single-bound choices all read HoursUsedFrom and ignore HoursUsedTo.
                    // Example: From 5 gives the filter "HoursUsed >= 5".
                    view.RowFilter = "HoursUsed >= " + DataObject.HoursUsedFrom.ToString() + "";
                    dt1 = view.ToTable();
                }
                else if (DataObject.HoursUsedCmbSelectedString == "Less than / Equal to")
                {
                    view.RowFilter = "HoursUsed <= " + DataObject.HoursUsedFrom.ToString() + "";
                    dt1 = view.ToTable();
                }
                else if (DataObject.HoursUsedCmbSelectedString == "Equal to")
                {
                    view.RowFilter = "HoursUsed = " + DataObject.HoursUsedFrom.ToString() + "";
                    dt1 = view.ToTable();
                }
                else if (DataObject.HoursUsedCmbSelectedString == "Top")
                {
                    DataTable dtTemp;
                    dtTemp = new DataTable();
                    // "Top" swaps the ascending sort for a descending one on the same view, so the
                    // largest values come first.
                    view.Sort = "HoursUsed DESC"; ;
                    // Example: with 12 rows, HoursUsedTo 5 keeps the 5 largest. HoursUsedTo 20
                    // falls to the second branch, which keeps all 12 rows in descending order.
                    dtTemp = view.ToTable();

                    // The comparison uses view.Count, which is the row count after sorting. No row
                    // filter has been set in this branch, so it equals the full table.
                    if (dsExport != null && dsExport.Tables[0].Rows.Count>0 && view.Count >= DataObject.HoursUsedTo)
                    {

                        // HoursUsedTo is used as a row count here. The N largest values are taken
                        // from the descending copy. CopyToDataTable throws on an empty sequence,
                        // which is why both branches require at least one row.
                        dt1 = (from myRow in  dtTemp.AsEnumerable() select myRow).Take(DataObject.HoursUsedTo).CopyToDataTable();
                    }
                    else if (dsExport != null && dsExport.Tables[0].Rows.Count>0)
                    {
                        // When fewer rows exist than the requested count, all rows are kept, in
                        // descending order.
                        dt1 = (from myRow in dtTemp.AsEnumerable() select myRow).CopyToDataTable();
                    }

                }

                // This is reached only when rows existed before filtering and none are left after
                // it. An empty service result has already returned earlier.
                if (dsExport.Tables[0].Rows.Count >0 && dt1.Rows.Count <= 0)
                {
                    // The message and the first Clear appear only interactively. The flag updates,
                    // the second Clear and the empty return happen in both modes.
                    if (!Global.bAutoChart)
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on selected filter condition.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                        ChartExport[intTab].Clear();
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
                    DataObject.BSuccess = false;
                    ChartExport[intTab].Clear();
                    return new Xceed.Chart.ChartControl[1001];
                }
            }

            // Rows are read from dt1, so the chosen filter and sort order decide the order of the
            // bars from left to right.
            for (i = 0; i < dt1.Rows.Count; i++)
            {
                {
                    // The summary chart plots only rows with HoursUsed above 0. Bars and x-axis
                    // labels are added together, so they stay aligned by index. The per-item loop
                    // further down plots every row, including zeros.
                    if (Convert.ToDouble(dt1.Rows[i]["HoursUsed"].ToString()) > 0)
                    {

                        // Values are converted through their text form, so the cell's text must
                        // parse as a number in the current culture.
                        BlueSerie.Add(Convert.ToDouble(dt1.Rows[i]["HoursUsed"].ToString()));
                        BlackSerie.Add(Convert.ToDouble(dt1.Rows[i]["Linger"].ToString()));
                        if (dt1.Rows[i][strMultipleInOneText].ToString() != string.Empty)
                        {
                            chart.Axis(StandardAxis.PrimaryX).Labels.Add(dt1.Rows[i][strMultipleInOneText].ToString());
                        }
                        else
                        {
                            // An empty label cell is shown as "<Unassigned>". This keeps one label
                            // per bar, so the labels do not shift onto other bars.
                            chart.Axis(StandardAxis.PrimaryX).Labels.Add("<Unassigned>");
                        }
                    }

                }
            }

            if (DataObject.BorrowedUsed)
            {
                BlackSerie.Visible = true;
            }
            else
            {
                BlackSerie.Visible = false;
                // When borrowing is off, the Borrow series is removed rather than only hidden, so
                // it takes no room among the bars or the legend.
                chart.Series.Remove(BlackSerie);
            }

            // Legends[0] is the control's existing legend. Only its margins are set, and its text
            // colour is set below.
            Xceed.Chart.Core.Legend legend = ChartExport[intTab].Legends[0];
            legend.HorizontalMargin = 93;
            legend.VerticalMargin = 15;

            // The title and axis keys are read after plotting. Their colours override the defaults
            // given when the labels and axes were set up.
            RegistryKey registerTitle = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
            RegistryKey registerAxis = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
            if (registerTitle != null)
            {
                // A title colour of 0 or a missing key keeps the default header colour.
                int iTitle = Convert.ToInt32(registerTitle.GetValue("iTitleColor"));
                //set color from registry
                if (iTitle != 0)
                {
                    lblHeader.TextProps.FillEffect.Color = Color.FromArgb(iTitle);

                }
                else
                {
                    lblHeader.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }
            }
            else
            {
                lblHeader.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
            }
            //axis color
            if (registerAxis != null)
            {
                // One stored colour is used for every piece of axis and label text and for the
                // legend. Black is the default.
                int iAxis = Convert.ToInt32(registerAxis.GetValue("iAxisColor"));
                //set axis colors which r store in registry
                if (iAxis != 0)
                {
                    lblReportHeader.TextProps.FillEffect.Color = Color.FromArgb(iAxis);
                    lblServer.TextProps.FillEffect.Color = Color.FromArgb(iAxis);
                    lblCreteadOn.TextProps.FillEffect.Color = Color.FromArgb(iAxis);
                    chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(iAxis);
                    chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(iAxis);
                    legend.Data.TextProps.FillEffect.Color = Color.FromArgb(iAxis);
                }
                else
                {
                    lblReportHeader.TextProps.FillEffect.Color = Color.Black;
                    lblServer.TextProps.FillEffect.Color = Color.Black;
                    lblCreteadOn.TextProps.FillEffect.Color = Color.Black;
                    chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    legend.Data.TextProps.FillEffect.Color = Color.Black;
                }
            }
            else
            {
                lblReportHeader.TextProps.FillEffect.Color = Color.Black;
                lblServer.TextProps.FillEffect.Color = Color.Black;
                lblCreteadOn.TextProps.FillEffect.Color = Color.Black;
                chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                legend.Data.TextProps.FillEffect.Color = Color.Black;
            }
            // The success flags are set after the summary chart is complete. They are set again
            // for each item chart that is drawn.
            DataObject.BSuccess = true;
            DataObject.BFirstChartReturn = false;
            DataObject.BSecondChartReturn = false;

            if (ChartExport[intTab] != null)
            {
                // User chart settings are applied to the summary before any image is saved.
                ChartExport[intTab].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, ChartExport[intTab].Charts[0]);
            }
            // In scheduled runs, the summary image is saved straight away under the schedule's
            // image name.
            if (objSchedule != null)
            {
                // SaveImage gets the schedule whose blank ImageName was replaced earlier, along
                // with the summary control at slot k.
                new CommonMethosService().SaveImage(ChartExport[k], DataObject, objSchedule);

            }

          
            #region Creating Multiple
            // This region builds the per-item charts. Header strings, the label column and the
            // selections are reset, but the first pass's display texts (strDesc, strSDesc,
            // strUDesc, strHDesc) are kept and read again.
            strHourHeader = string.Empty;
            strHourHourHeader = string.Empty;
            strHeader3 = string.Empty;
            strHeader2 = string.Empty;
            strMultipleInOneText = string.Empty;
            strFeatures = string.Empty;
            strServers = string.Empty;
            strUsers = string.Empty;
            strHosts = string.Empty;
            strFeatureGroup = string.Empty;
            strServerGroup = string.Empty;
            strUserGroup = string.Empty;
            strHostGroup = string.Empty;
            // The per-item part starts from reset headers and selections. Only the flags decide
            // what is filled in.
            AlItemList = new ArrayList();
            AlItemDescList = new ArrayList();
            // iGroupByCount counts every set grouping flag, whether or not GroupName contains that
            // grouping. It only controls how many header parts are built.
            if (DataObject.HoursFeature)
            {
                strFeatures = DataObject.CHoursFeatures;
                iGroupByCount++;
            }

            if (DataObject.HoursServer)
            {
                strServers = DataObject.CHoursServers;
                iGroupByCount++;
            }

            if (DataObject.HoursUser)
            {
                strUsers = DataObject.CHoursUser;
                iGroupByCount++;
            }

            if (DataObject.HoursHost)
            {
                strHosts = DataObject.CHoursHost;
                iGroupByCount++;
            }

            if (DataObject.HoursFeatureGroup)
            {
                strFeatureGroup = DataObject.CHoursFeatureGroup;
                iGroupByCount++;
            }

            if (DataObject.HoursServerGroup)
            {
                strServerGroup = DataObject.CHoursServerGroup;
                iGroupByCount++;
            }

            if (DataObject.HoursUserGroup)
            {
                strUserGroup = DataObject.CHoursUserGroup;
                iGroupByCount++;
            }

            if (DataObject.HoursHostGroup)
            {
                strHostGroup = DataObject.CHoursHostGroup;
                iGroupByCount++;
            }


            // Example: HoursFeature and HoursUser set with the other flags off leave iGroupByCount
            // at 2, so a second header part is built but not a third.
            AlItemList.Clear();
            AlItemDescList.Clear();
            // The per-item grouping is chosen with the same order as the summary's label column.
            // Its prefix in strHourHeader then drives the item headers and request narrowing.
            // Because the selections now depend only on the flags, this can pick a grouping that
            // the summary skipped when GroupName did not name it.
            if (DataObject.MultipleInOne == "Not In Use")
            {

                if (DataObject.HoursFeature && strFeatures != string.Empty)
                {
                    strFeatures = DataObject.CHoursFeatures;
                    strMultipleInOneText = "AppNameDesc";
                    strHourHeader = "Feature: ";
                }
                else if (DataObject.HoursServer && strServers != string.Empty)
                {
                    strServers = DataObject.CHoursServers;
                    strMultipleInOneText = "ServerNameDesc";
                    strHourHeader = "Server: ";
                }
                else if (DataObject.HoursUser && strUsers != string.Empty)
                {
                    strUsers = DataObject.CHoursUser;
                    strMultipleInOneText = "UserName";
                    strHourHeader = "User: ";
                }
                else if (DataObject.HoursHost && strHosts != string.Empty)
                {
                    strHosts = DataObject.CHoursHost;
                    strMultipleInOneText = "UserHost";
                    strHourHeader = "Host: ";
                }
                else if (DataObject.HoursFeatureGroup && strFeatureGroup != string.Empty)
                {
                    strFeatureGroup = DataObject.CHoursFeatureGroup;
                    strMultipleInOneText = "AppGroup";
                    strHourHeader = "Feature Group: ";
                }
                else if (DataObject.HoursServerGroup && strServerGroup != string.Empty)
                {
                    strServerGroup = DataObject.CHoursServerGroup;
                    strMultipleInOneText = "ServerGroup";
                    strHourHeader = "Server Group: ";
                }
                else if (DataObject.HoursUserGroup && strUserGroup != string.Empty)
                {
                    strUserGroup = DataObject.CHoursUserGroup;
                    strMultipleInOneText = "UserGroup";
                    strHourHeader = "User Group: ";
                }
                else if (DataObject.HoursHostGroup && strHostGroup != string.Empty)
                {
                    strHostGroup = DataObject.CHoursHostGroup;
                    strMultipleInOneText = "HostGroup";
                    strHourHeader = "Host Group: ";
                }

            }
            else if (DataObject.MultipleInOne == "Features")
            {
                strFeatures = DataObject.CHoursFeatures;
                strMultipleInOneText = "AppNameDesc";
                strHourHeader = "Feature: ";
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                strServers = DataObject.CHoursServers;
                strMultipleInOneText = "ServerNameDesc";
                strHourHeader = "Server: ";
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                strFeatureGroup = DataObject.CHoursFeatureGroup;
                strMultipleInOneText = "AppGroup";
                strHourHeader = "Feature Group: ";
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                strServerGroup = DataObject.CHoursServerGroup;
                strMultipleInOneText = "ServerGroup";
                strHourHeader = "Server Group: ";
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                strUserGroup = DataObject.CHoursUserGroup;
                strMultipleInOneText = "UserGroup";
                strHourHeader = "User Group: ";
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                strHostGroup = DataObject.CHoursHostGroup;
                strMultipleInOneText = "HostGroup";
                strHourHeader = "Host Group: ";
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                strUsers = DataObject.CHoursUser;
                strMultipleInOneText = "UserName";
                strHourHeader = "User: ";
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                strHosts = DataObject.CHoursHost;
                strMultipleInOneText = "UserHost";
                strHourHeader = "Host: ";
            }


            // In the per-item charts, the bars are labelled by a second dimension, because the tab
            // itself already fixes the first one. The column is taken from the first other
            // selection that is non-empty, in the order listed in each branch. The column name
            // sent to the service and used to read rows must match a column in the returned table
            // exactly.
            if (strMultipleInOneText == "AppNameDesc")
            {
                // strSDesc, strDesc and strHDesc were filled only in the first pass, and only when
                // GroupName contained the matching word. A selection that is absent from GroupName
                // is not picked here, even if its flag is set.
                if (strSDesc.Length > 0)
                {
                    // Example: per-item grouping by features, with strSDesc empty but HoursUser
                    // set and a non-empty user selection, gives the label column "UserName".
                    strMultipleInOneText = "ServerName";
                }
                else if (strUsers.Length > 0)
                {
                    strMultipleInOneText = "UserName";
                }

                else if (strUserGroup.Length > 0)
                {
                    strMultipleInOneText = "Usergroup";
                }
                else if (strHDesc.Length > 0)
                {
                    strMultipleInOneText = "UserHost";
                }

                else if (strFeatureGroup.Length > 0)
                {
                    strMultipleInOneText = "AppGroup";
                }
                else if (strServerGroup.Length > 0)
                {
                    strMultipleInOneText = "ServerGroup";
                }
                else if (strHostGroup.Length > 0)
                {
                    strMultipleInOneText = "HostGroup";
                }
            }
            else if (strMultipleInOneText == "ServerNameDesc")
            {
                // If none of the tests in a branch match, the column keeps the grouping's own
                // name, which here is "ServerNameDesc".
                if (strDesc.Length > 0)
                {
                    strMultipleInOneText = "AppNamedesc";
                }
                else if (strUsers.Length > 0)
                {
                    strMultipleInOneText = "UserName";
                }

                else if (strUserGroup.Length > 0)
                {
                    strMultipleInOneText = "Usergroup";
                }
                else if (strHDesc.Length > 0)
                {
                    strMultipleInOneText = "UserHost";
                }

                else if (strFeatureGroup.Length > 0)
                {
                    strMultipleInOneText = "AppGroup";
                }
                else if (strServerGroup.Length > 0)
                {
                    strMultipleInOneText = "ServerGroup";
                }
                else if (strHostGroup.Length > 0)
                {
                    strMultipleInOneText = "HostGroup";
                }
            }
            else if (strMultipleInOneText == "UserName")
            {
                strMultipleInOneText = "UserName";
                if (strDesc.Length > 0)
                {
                    strMultipleInOneText = "AppNameDesc";
                }
                else if (strSDesc.Length > 0)
                {
                    strMultipleInOneText = "ServerName";
                }

                else if (strUserGroup.Length > 0)
                {
                    strMultipleInOneText = "Usergroup";
                }
                else if (strHDesc.Length > 0)
                {
                    strMultipleInOneText = "UserHost";
                }

                else if (strFeatureGroup.Length > 0)
                {
                    strMultipleInOneText = "AppGroup";
                }
                else if (strServerGroup.Length > 0)
                {
                    strMultipleInOneText = "ServerGroup";
                }
                else if (strHostGroup.Length > 0)
                {
                    strMultipleInOneText = "HostGroup";
                }
            }
            else if (strMultipleInOneText == "AppGroup")
            {
                // The order of fallbacks differs between branches. In this branch and the
                // server-group branch, server text is tried only after host text.
                if (strDesc.Length > 0)
                {
                    strMultipleInOneText = "AppNameDesc";
                }
                else if (strUsers.Length > 0)
                {
                    strMultipleInOneText = "UserName";
                }

                else if (strUserGroup.Length > 0)
                {
                    strMultipleInOneText = "Usergroup";
                }
                else if (strHDesc.Length > 0)
                {
                    strMultipleInOneText = "UserHost";
                }

                else if (strSDesc.Length > 0)
                {
                    strMultipleInOneText = "ServerName";
                }
                else if (strServerGroup.Length > 0)
                {
                    strMultipleInOneText = "ServerGroup";
                }
                else if (strHostGroup.Length > 0)
                {
                    strMultipleInOneText = "HostGroup";
                }
            }
            else if (strMultipleInOneText == "ServerGroup")
            {
                if (strDesc.Length > 0)
                {
                    strMultipleInOneText = "AppNameDesc";
                }
                else if (strUsers.Length > 0)
                {
                    strMultipleInOneText = "UserName";
                }

                else if (strUserGroup.Length > 0)
                {
                    strMultipleInOneText = "Usergroup";
                }
                else if (strHDesc.Length > 0)
                {
                    strMultipleInOneText = "UserHost";
                }

                else if (strSDesc.Length > 0)
                {
                    strMultipleInOneText = "ServerName";
                }
                else if (strFeatureGroup.Length > 0)
                {
                    strMultipleInOneText = "AppGroup";
                }
                else if (strHostGroup.Length > 0)
                {
                    strMultipleInOneText = "HostGroup";
                }
            }
            else if (strMultipleInOneText == "UserGroup")
            {
                if (strDesc.Length > 0)
                {
                    strMultipleInOneText = "AppNameDesc";
                }
                else if (strUsers.Length > 0)
                {
                    strMultipleInOneText = "UserName";
                }

                else if (strServerGroup.Length > 0)
                {
                    strMultipleInOneText = "ServerGroup";
                }
                else if (strHDesc.Length > 0)
                {
                    strMultipleInOneText = "UserHost";
                }

                else if (strSDesc.Length > 0)
                {
                    strMultipleInOneText = "ServerName";
                }
                else if (strFeatureGroup.Length > 0)
                {
                    strMultipleInOneText = "AppGroup";
                }
                else if (strHostGroup.Length > 0)
                {
                    strMultipleInOneText = "HostGroup";
                }
            }
            else if (strMultipleInOneText == "UserHost")
            {
                if (strDesc.Length > 0)
                {
                    strMultipleInOneText = "AppNameDesc";
                }
                else if (strUsers.Length > 0)
                {
                    strMultipleInOneText = "UserName";
                }
                else if (strServerGroup.Length > 0)
                {
                    strMultipleInOneText = "ServerGroup";
                }

                else if (strUserGroup.Length > 0)
                {
                    strMultipleInOneText = "userGroup";
                }

                else if (strSDesc.Length > 0)
                {
                    strMultipleInOneText = "ServerName";
                }
                else if (strFeatureGroup.Length > 0)
                {
                    strMultipleInOneText = "AppGroup";
                }
                else if (strHostGroup.Length > 0)
                {
                    strMultipleInOneText = "HostGroup";
                }
            }
            else if (strMultipleInOneText == "HostGroup")
            {
                if (strDesc.Length > 0)
                {
                    strMultipleInOneText = "AppNameDesc";
                }
                else if (strUsers.Length > 0)
                {
                    strMultipleInOneText = "UserName";
                }
                else if (strServerGroup.Length > 0)
                {
                    strMultipleInOneText = "ServerGroup";
                }

                else if (strUserGroup.Length > 0)
                {
                    strMultipleInOneText = "userGroup";
                }

                else if (strSDesc.Length > 0)
                {
                    strMultipleInOneText = "ServerName";
                }
                else if (strFeatureGroup.Length > 0)
                {
                    strMultipleInOneText = "AppGroup";
                }
                else if (strHDesc.Length > 0)
                {
                    strMultipleInOneText = "UserHost";
                }
            }

            // The item lists come from DataObject again after the reset above. Their two entries
            // at the same index give an item's value and its display text.
            AlItemList = DataObject.HoursItemList;
            // These lists are used in step: the entry at iArrCnt in AlItemList is sent as the
            // item's filter value, and the entry in AlItemDescList becomes its header text, tab
            // title and table name.
            AlItemDescList = DataObject.HoursItemDescList;

            // The extra header parts appear only when more than one grouping flag is set.
            // strHourHourHeader names the first flagged grouping that is not the tab's own, and
            // strHeader3 names a further one when there are exactly three.
            if (iGroupByCount > 1)
            {
                // Example: HoursFeature and HoursServer set with the prefix "Feature: " skip the
                // feature test and give "Server: " followed by the server text, or "Servers: "
                // when that text contains a comma.
                if (DataObject.HoursFeature && strHourHeader != "Feature: ")
                {
                    if (strDesc.IndexOf(",") == -1)
                    {
                        strHourHourHeader = "Feature: " + strDesc;
                    }
                    else
                    {
                        strHourHourHeader = "Features: " + strDesc;
                    }
                }
                else if (DataObject.HoursServer && strHourHeader != "Server: ")
                {
                    if (strSDesc.IndexOf(",") == -1)
                    {
                        strHourHourHeader = "Server: " + strSDesc;
                    }
                    else
                    {
                        strHourHourHeader = "Servers: " + strSDesc;
                    }
                }
                else if (DataObject.HoursUser && strHourHeader != "User: ")
                {
                    if (strUDesc.IndexOf(",") == -1)
                    {
                        strHourHourHeader = "User: " + strUDesc;
                    }
                    else
                    {
                        strHourHourHeader = "Users: " + strUDesc;
                    }
                }
                else if (DataObject.HoursHost && strHourHeader != "Host: ")
                {
                    if (strHDesc.IndexOf(",") == -1)
                    {
                        strHourHourHeader = "Host: " + strHDesc;
                    }
                    else
                    {
                        strHourHourHeader = "Hosts: " + strHDesc;
                    }
                }
                else if (DataObject.HoursFeatureGroup && strHourHeader != "Feature Group: ")
                {
                    if (strFeatureGroup.IndexOf(",") == -1)
                    {
                        strHourHourHeader = "Feature Group: " + strFeatureGroup;
                    }
                    else
                    {
                        strHourHourHeader = "Feature Groups: " + strFeatureGroup;
                    }
                }
                else if (DataObject.HoursServerGroup && strHourHeader != "Server Group: ")
                {
                    if (strServerGroup.IndexOf(",") == -1)
                    {
                        strHourHourHeader = "Server Group: " + strServerGroup;
                    }
                    else
                    {
                        strHourHourHeader = "Server Groups: " + strServerGroup;
                    }
                }
                else if (DataObject.HoursUserGroup && strHourHeader != "User Group: ")
                {
                    if (strUserGroup.IndexOf(",") == -1)
                    {
                        strHourHourHeader = "User Group: " + strUserGroup;
                    }
                    else
                    {
                        strHourHourHeader = "User Groups: " + strUserGroup;
                    }
                }
                else if (DataObject.HoursHostGroup && strHourHeader != "Host Group: ")
                {
                    if (strHostGroup.IndexOf(",") == -1)
                    {
                        strHourHourHeader = "Host Group: " + strHostGroup;
                    }
                    else
                    {
                        strHourHourHeader = "Host Groups: " + strHostGroup;
                    }
                }

                // The separator is appended even when no branch matched, which leaves just "; " as
                // the second header part.
                strHourHourHeader = strHourHourHeader + "; ";

                if (iGroupByCount == 3)
                {
                    // Comparing against strHourHourHeader keeps strHeader3 from repeating the
                    // grouping already named in the second header part.
                    if (DataObject.HoursFeature && strHourHeader != "Feature: " && strHourHourHeader != "Features: " + strDesc)
                    {
                        if (strDesc.IndexOf(",") == -1)
                        {
                            strHeader3 = "Feature: " + strDesc;
                        }
                        else
                        {
                            strHeader3 = "Features: " + strDesc;
                        }
                    }
                    else if (DataObject.HoursServer && strHourHeader != "Server: " && strHourHourHeader != "Servers: " + strSDesc)
                    {
                        if (strSDesc.IndexOf(",") == -1)
                        {
                            strHeader3 = "Server: " + strSDesc;
                        }
                        else
                        {
                            strHeader3 = "Servers: " + strSDesc;
                        }
                    }
                    else if (DataObject.HoursUser && strHourHeader != "User: " && strHourHourHeader != "Users: " + strUDesc)
                    {
                        if (strUDesc.IndexOf(",") == -1)
                        {
                            strHeader3 = "User: " + strUDesc;
                        }
                        else
                        {
                            strHeader3 = "Users: " + strUDesc;
                        }
                    }
                    else if (DataObject.HoursHost && strHourHeader != "Host: " && strHourHourHeader != "Host: " + strHDesc)
                    {
                        if (strHDesc.IndexOf(",") == -1)
                        {
                            strHeader3 = "Host: " + strHDesc;
                        }
                        else
                        {
                            strHeader3 = "Hosts: " + strHDesc;
                        }
                    }
                    else if (DataObject.HoursFeatureGroup && strHourHeader != "Feature Group: " && strHourHourHeader != "Feature Groups: " + strFeatureGroup)
                    {
                        if (strFeatureGroup.IndexOf(",") == -1)
                        {
                            strHeader3 = "Feature Group: " + strFeatureGroup;
                        }
                        else
                        {
                            strHeader3 = "Feature Groups: " + strFeatureGroup;
                        }
                    }
                    else if (DataObject.HoursServerGroup && strHourHeader != "Server Group: " && strHourHourHeader != "Server Groups: " + strServerGroup)
                    {
                        if (strServerGroup.IndexOf(",") == -1)
                        {
                            strHeader3 = "Server Group: " + strServerGroup;
                        }
                        else
                        {
                            strHeader3 = "Server Groups: " + strServerGroup;
                        }
                    }
                    else if (DataObject.HoursUserGroup && strHourHeader != "User Group: " && strHourHourHeader != "User Groups: " + strUserGroup)
                    {
                        if (strUserGroup.IndexOf(",") == -1)
                        {
                            strHeader3 = "User Group: " + strUserGroup;
                        }
                        else
                        {
                            strHeader3 = "User Groups: " + strUserGroup;
                        }
                    }
                    else if (DataObject.HoursHostGroup && strHourHeader != "Host Group: " && strHourHourHeader != "Host Groups: " + strHostGroup)
                    {
                        if (strHostGroup.IndexOf(",") == -1)
                        {
                            strHeader3 = "Host Group: " + strHostGroup;
                        }
                        else
                        {
                            strHeader3 = "Host Groups: " + strHostGroup;
                        }
                    }

                    // As with the second part, the separator is added even when no grouping
                    // matched.
                    strHeader3 = strHeader3 + "; ";
                }
            }


            // This repeats the combination check for the per-item part and also covers Users and
            // Hosts. After the summary chart has been built, a failure here returns an empty
            // array, which drops that chart from the result.
            if (DataObject.MultipleInOne == "Features" && (!DataObject.HoursFeature || strFeatures == string.Empty)
    || ((DataObject.MultipleInOne == "Servers") && (!DataObject.HoursServer || strServers == string.Empty))
                   || ((DataObject.MultipleInOne == "Feature Groups") && (!DataObject.HoursFeatureGroup || strFeatureGroup == string.Empty))
                   || ((DataObject.MultipleInOne == "Server Groups") && (!DataObject.HoursServerGroup || strServerGroup == string.Empty))
                   || ((DataObject.MultipleInOne == "User Groups") && (!DataObject.HoursUserGroup || strUserGroup == string.Empty))
                   || ((DataObject.MultipleInOne == "Host Groups") && (!DataObject.HoursHostGroup || strHostGroup == string.Empty))
    || ((DataObject.MultipleInOne == "Users") && (!DataObject.HoursUser || strUsers == string.Empty))
                 || (DataObject.MultipleInOne == "Hosts" && (!DataObject.HoursHost || strHosts == string.Empty)))
            {

                // In auto-chart mode this check has no effect, and the run goes on to build the
                // items.
                if (!Global.bAutoChart)
                {
                    string strErrmsg = string.Empty;
                    if (DataObject.MultipleInOne == "Features" && (DataObject.HoursFeature || strFeatures != string.Empty))
                    {
                        strErrmsg = string.Empty;
                    }
                    else if (DataObject.MultipleInOne == "Servers" && (DataObject.HoursServer || strServers != string.Empty))
                    {
                        strErrmsg = string.Empty;
                    }
                    else
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                        return new Xceed.Chart.ChartControl[1001];
                    }


                }
            }
            // The date range, interval, group name and time frame are read from DataObject again
            // for the per-item requests and headers.
            dtMinDate = DataObject.FromDate;
            dtMaxDate = DataObject.ToDate;
            // This becomes true as soon as any single item returns no rows, and strNoDataForField
            // collects those items' names.
            bool bNoDataAvailableForAll = false;
            string strNoDataForField = string.Empty;
            sInterVal = DataObject.StrInterval;
            sGroupName = DataObject.GroupName;
            arrTimeFrame = DataObject.TimeFrame.Split('-');
            strFromDate = string.Empty;
            strToDate = string.Empty;
            dt = DataObject.FromDate;
            strFromDate = dt.ToShortDateString();
            if (DataObject.BFromToChecked || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days"
      || DataObject.StrPresetValue == "Last 24 hours" || DataObject.StrPresetValue == "Last 14 days"
      || DataObject.StrPresetValue == "Last 21 days" || DataObject.StrPresetValue == "Last 2 month"
      || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month"
      || DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month"
      || DataObject.StrPresetValue == "Last 12 month")
            {
                dt = DataObject.ToDate;
                strToDate = dt.ToShortDateString();
            }
            else
            {
                dt = DataObject.ToDate;
                strToDate = dt.ToShortDateString();
            }

            // This is the same warning as for the summary chart, asked again before the per-item
            // charts. Declining sets BReturn and returns an empty array, and the summary chart is
            // not returned.
            if (!Global.bAutoChart)
            {
                bResult = false;

                if (!DataObject.BMoreThanTenThousand)
                {
                    result = DialogResult.No;
                    bResult = false;
                    if (DataObject.StrInterval == "60")
                    {

                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }

                    }
                    else if (DataObject.StrInterval == "30")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }
                    else if (DataObject.StrInterval == "20")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }
                    else if (DataObject.StrInterval == "10")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }
                    else if (DataObject.StrInterval == "6")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            result = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                            bResult = true;
                        }
                    }

                    if (bResult)
                    {
                        if (result == DialogResult.Yes)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        }
                        else
                        {
                            DataObject.BReturn = true;
                            // Declining here returns an empty array. The summary's table and
                            // drill-down entry stay stored even though its chart is not returned.
                            return new Xceed.Chart.ChartControl[1001];
                        }
                    }
                }
            }
            if (objSchedule != null)
            {
                // The per-item part sets its own default image name, but only if the name is still
                // blank.
                if (objSchedule.ImageName.Trim().Equals(""))
                {
                    // The summary already used the schedule, so if a default name was set earlier,
                    // this test finds the name no longer blank and keeps it.
                    objSchedule.ImageName = "Hours Multiple Chart";
                }
            }


            // The per-item part reads the tab count from DataObject.tabControl. Without one (a
            // scheduled run), the items follow the summary chart's slot k.
            int iTabcount = DataObject.tabControl != null ? DataObject.tabControl.Tabs.Count : k + 1;
            // j starts at the last existing tab index, so the loop runs once for each entry in
            // AlItemList.
            int j = iTabcount - 1;
            // lengofArr is the highest tab index the loop will reach plus one. It is compared
            // against 1000 because ChartExport has 1001 slots, and slot 1000 is the last usable
            // one.
            int lengofArr = AlItemList.Count + j;


            int iArrCnt = 0;
            int iTop = 0;
            // With more than 1000 slots needed, nothing is built and an empty array is returned.
            // The message is shown only in interactive mode.
            if (lengofArr > 1000)
            {
                if (!Global.bAutoChart)
                {
                    MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }

                // The summary's stored table and drill-down entry are left in place even though
                // the empty array drops its chart.
                return new Xceed.Chart.ChartControl[1001];
            }
            else
            {
                if (!Global.bAutoChart)
                {
                    // More than 10 tabs needs confirmation. Answering No returns ChartExport,
                    // which still holds the summary chart already built above, and no item tabs
                    // are added.
                    if ((lengofArr) > 10)
                    {
                        DialogResult result2 = new DialogResult();
                        result2 = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, (lengofArr).ToString() + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,false);
                        if (result2 == DialogResult.No)
                        {
                            // The summary already had its settings applied, so the array returned
                            // here holds a finished summary and no item charts.
                            return ChartExport;
                        }
                    }
                }
                // Runs once per selected item. j starts at the last existing tab index, and
                // lengofArr adds the item count to it. iTabcount is the next free chart and tab
                // slot, and iArrCnt indexes AlItemList and AlItemDescList. Example: 3 existing
                // tabs and 5 items give j = 2 and lengofArr = 7. That is 5 passes, filling
                // ChartExport[3] to ChartExport[7] while iArrCnt runs from 0 to 4.
                for (; j < lengofArr; j++, iTabcount++, iArrCnt++, iTop++)
                {

                    // Each item gets a new control, unlike the summary, which draws into the
                    // control that RemoveTabItem left in its slot.
                    ChartExport[iTabcount] = new Xceed.Chart.ChartControl();
                    // Each item chart is a new control, sized and docked to fill its tab.
                    ChartExport[iTabcount].Size = new Size(980, 304);
                    ChartExport[iTabcount].Dock = System.Windows.Forms.DockStyle.Fill;
                    ChartExport[iTabcount].Settings.RenderDevice = RenderDevice.GdiPlus;
                    ChartExport[iTabcount].Background.FillEffect.Color = Color.White;

                    #region Getting Labels For Hour Chart


                    // AlItemDescList was assigned DataObject.HoursItemDescList just above, so it is
                    // copied before the write and the caller's list is left unchanged.
                    if (AlItemDescList[iArrCnt].ToString().Contains("<Unassigned>"))
                    {
                        AlItemDescList = new ArrayList(AlItemDescList);
                        AlItemDescList[iArrCnt] = AlItemDescList[iArrCnt].ToString().Replace("<Unassigned>", "Unassigned");
                    }
                    // Once replaced, the shared header parts no longer contain the marker, so
                    // later passes leave them as they are.
                    if (strHourHourHeader.Contains("<Unassigned>"))
                    {
                        strHourHourHeader = strHourHourHeader.Replace("<Unassigned>", "Unassigned");
                    }
                    if (strHeader3.Contains("<Unassigned>"))
                    {
                        strHeader3 = strHeader3.Replace("<Unassigned>", "Unassigned");
                    }

                    lblHeader = new Xceed.Chart.Standard.ChartLabel();

                    // Example: prefix "Server: ", item text "S1", second part "User: U; " and an
                    // empty third part give "Hours Chart - Server: S1; User: U; <br/>Date range: "
                    // followed by the dates and time frame.
                    strHeader2 = "Hours Chart" + " - " + strHourHeader + AlItemDescList[iArrCnt].ToString() + "; " + strHourHourHeader + strHeader3 + "<br/>" + "Date range: " + strFromDate + " to " + strToDate + "; Time Frame: " + DataObject.TimeFrame + ";";

                    // The same escaping order as the summary header is used, so "<br/>" stays the
                    // only live markup.
                    strHeader2 = strHeader2.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<")
                        .Replace("&", "&amp;").Replace("<", "&lt;")
                        .Replace(">", "&gt;").Replace("\"", "&quot;")
        .Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
                    lblHeader = ChartExport[iTabcount].Labels.AddHeader(strHeader2);
                    lblHeader.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                    lblHeader.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                    lblHeader.TextProps.Backplane.Visible = false;
                    lblHeader.TextProps.TextType = TextType.XMLFormatted;
                    lblHeader.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);

                    if (strHeader2.Length > 120)
                    {
                        lblHeader.HorizontalMargin = 10;
                        lblHeader.VerticalMargin = 1;

                    }
                    else
                    {
                        lblHeader.HorizontalMargin = 10;
                        lblHeader.VerticalMargin = 3;
                    }
                    // Charts[0] of the new control gets exactly the same margins and axis setup as
                    // the summary chart.
                    chart = ChartExport[iTabcount].Charts[0];
                    chart.MarginMode = Xceed.Chart.GraphicsCore.MarginMode.Relative;
                    chart.Margins = new RectangleF(15, 12, 70, 70);
                    chart.Axis(StandardAxis.Depth).Visible = false;
                    chart.Axis(StandardAxis.PrimaryX).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Dimension;
                    chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
                    chart.Axis(StandardAxis.PrimaryX).StaggerTexts = true;


                    chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
                    chart.Axis(StandardAxis.PrimaryX).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Dimension;
                    chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
                    chart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                    chart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
                    chart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
                    chart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.XMLFormatted;
                    chart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
                    chart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
                    chart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.XMLFormatted;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;

                    chart.Axis(StandardAxis.PrimaryY).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Numeric;
                    chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.FormatNumber;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = Xceed.Chart.Core.MajorTickModeNumeric.AutoStepAndMajorUnit;
                    
                    ChartExport[iTabcount].Background.FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.DownDiagonal, Xceed.Chart.GraphicsCore.GradientVariant.GradientVariant3, Color.White, Color.White);
                    chart.Wall(ChartWallType.Left).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.GradientVariant1, Color.White, Color.White);
                    chart.Wall(ChartWallType.Back).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.GradientVariant1, Color.White, Color.White);
                    chart.Wall(ChartWallType.Floor).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.GradientVariant1, Color.White, Color.White);


                    // The colour settings are read again for every item chart and follow the same
                    // rules as for the summary, with 0 or missing meaning white.
                    registerChartBGBegin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
                    registerChartBGEnd = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
                    registerChartBGBeginSurr = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
                    registerChartBGEndSurr = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
                    if (registerChartBGBegin != null)
                    {
                        int iChartBgBegin = Convert.ToInt32(registerChartBGBegin.GetValue("iChartBegin"));
                        if (iChartBgBegin != 0)
                        {
                            Color colorChartBGBegin = Color.FromArgb(iChartBgBegin);
                            chart.Wall(ChartWallType.Left).FillEffect.BeginColor = colorChartBGBegin;
                            chart.Wall(ChartWallType.Back).FillEffect.BeginColor = colorChartBGBegin;
                            chart.Wall(ChartWallType.Floor).FillEffect.BeginColor = colorChartBGBegin;
                        }

                        else
                        {
                            chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                            chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                            chart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                        }
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                        chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                        chart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                    }
                    if (registerChartBGEnd != null)
                    {
                        int iChartBgEnd = Convert.ToInt32(registerChartBGEnd.GetValue("iChartEnd"));
                        if (iChartBgEnd != 0)
                        {
                            Color colorChartBGEnd = Color.FromArgb(iChartBgEnd);
                            chart.Wall(ChartWallType.Left).FillEffect.EndColor = colorChartBGEnd;
                            chart.Wall(ChartWallType.Back).FillEffect.EndColor = colorChartBGEnd;
                            chart.Wall(ChartWallType.Floor).FillEffect.EndColor = colorChartBGEnd;
                        }

                        else
                        {
                            chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                            chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                            chart.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                        }
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                        chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                        chart.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                    }
                    if (registerChartBGBeginSurr != null)
                    {
                        int iChartBeginSurround = Convert.ToInt32(registerChartBGBeginSurr.GetValue("iChartSurrBegin"));
                        if (iChartBeginSurround != 0)
                        {
                            Color colorChartBeginSurround = Color.FromArgb(iChartBeginSurround);
                            ChartExport[iTabcount].Background.FillEffect.BeginColor = colorChartBeginSurround;
                        }
                        else
                        {
                            ChartExport[iTabcount].Background.FillEffect.BeginColor = Color.White;
                        }

                    }
                    else
                    {
                        ChartExport[iTabcount].Background.FillEffect.BeginColor = Color.White;
                    }

                    if (registerChartBGEndSurr != null)
                    {
                        int iChartEndSurround = Convert.ToInt32(registerChartBGEndSurr.GetValue("iChartSurrEnd"));

                        if (iChartEndSurround != 0)
                        {
                            Color colorChartEndSurround = Color.FromArgb(iChartEndSurround);
                            ChartExport[iTabcount].Background.FillEffect.EndColor = colorChartEndSurround;
                        }
                        else
                        {
                            ChartExport[iTabcount].Background.FillEffect.EndColor = Color.White;
                        }
                    }
                    else
                    {
                        ChartExport[iTabcount].Background.FillEffect.EndColor = Color.White;
                    }

                    //Label For Report Labels
                    lblReportHeader = new Xceed.Chart.Standard.ChartLabel();
                    lblReportHeader.Text = string.Empty;
                    lblReportHeader.HorizontalMargin = 50;
                    lblReportHeader.VerticalMargin = 97;
                    lblReportHeader.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                    lblReportHeader.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                    lblReportHeader.TextProps.Font = new Font("Arial", 10);
                    lblReportHeader.TextProps.TextType = TextType.XMLFormatted;
                    lblReportHeader.TextProps.Backplane.Visible = false;
                    ChartExport[iTabcount].Labels.Add(lblReportHeader);

                    //Label for Server
                    lblServer = new Xceed.Chart.Standard.ChartLabel();
                    lblServer.Text = "Hours Used";
                    lblServer.HorizontalMargin = 10;
                    lblServer.VerticalMargin = 50;
                    lblServer.TextProps.Orientation = 90;
                    lblServer.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                    lblServer.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                    lblServer.TextProps.Font = new Font("Arial", 10);
                    lblServer.TextProps.TextType = TextType.XMLFormatted;
                    lblServer.TextProps.Backplane.Visible = false;
                    ChartExport[iTabcount].Labels.Add(lblServer);

                    //Label for clock(At The time Of report Creation)
                    lblCreteadOn = new Xceed.Chart.Standard.ChartLabel();
                    lblCreteadOn.Text = "Created On: " + DateTime.Now.ToString();
                    lblCreteadOn.HorizontalMargin = 10;
                    lblCreteadOn.VerticalMargin = 100;
                    lblCreteadOn.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                    lblCreteadOn.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Bottom;
                    lblCreteadOn.TextProps.FillEffect.Color = Color.Black;

                    lblCreteadOn.TextProps.Font = new Font("Arial", 10);
                    lblCreteadOn.TextProps.TextType = TextType.XMLFormatted;
                    lblCreteadOn.TextProps.Backplane.Visible = false;
                    if (DataObject.BShowDateTime)
                    {
                        ChartExport[iTabcount].Labels.Add(lblCreteadOn);

                        // The per-tab creation-time flag is keyed by the item chart's slot.
                        DataObject.strCreatedDateTimeInMove[iTabcount] = "true";
                    }
                    else
                    {
                        DataObject.strCreatedDateTimeInMove[iTabcount] = null;
                    }
                    // One label and one chart type are appended on each pass, after the summary's
                    // entries. This happens before any of the skip checks below.
                    DataObject.ArlCreatedDateTime.Add(lblCreteadOn);
                    DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
                    #endregion //Getting Labels  For Chart
                    // A fresh request object is built for each item, because the drill-down list
                    // keeps a reference to each one. This request also carries WeekDays, which the
                    // summary request does not.
                    ObjDataContractFlex = new localhost.DataContractFlex();
                    ObjDataContractFlex.StartTimeFrame = arrTimeFrame[0].ToString();
                    ObjDataContractFlex.EndTimeFrame = arrTimeFrame[1].ToString();
                    ObjDataContractFlex.AppName = strFeatures;
                    ObjDataContractFlex.ServerName = strServers;
                    ObjDataContractFlex.HourListUserName = strUsers;
                    ObjDataContractFlex.HourListHostName = strHosts;
                    ObjDataContractFlex.AppGroup = strFeatureGroup;
                    ObjDataContractFlex.ServerGroup = strServerGroup;
                    ObjDataContractFlex.UserGroup = strUserGroup;
                    ObjDataContractFlex.HostGroup = strHostGroup;
                    ObjDataContractFlex.GroupName = sGroupName;
                    ObjDataContractFlex.Interval = sInterVal;
                    ObjDataContractFlex.MinDate = dtMinDate;
                    ObjDataContractFlex.MaxDate = dtMaxDate;
                    ObjDataContractFlex.StrMultipleInOneText = strMultipleInOneText;
                    ObjDataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;
                    ObjDataContractFlex.WeekDays = DataObject.WeekDays;
                    // The prefix chosen for the per-item grouping decides which request field is
                    // narrowed to the single item. Every other field keeps the full selection from
                    // the flags above.
                    if (strHourHeader == "Feature: ")
                    {
                        ObjDataContractFlex.AppName = AlItemList[iArrCnt].ToString();
                    }
                    else if (strHourHeader == "Server: ")
                    {
                        ObjDataContractFlex.ServerName = AlItemList[iArrCnt].ToString();
                    }
                    else if (strHourHeader == "User: ")
                    {
                        ObjDataContractFlex.HourListUserName = AlItemList[iArrCnt].ToString();
                    }
                    else if (strHourHeader == "Host: ")
                    {
                        ObjDataContractFlex.HourListHostName = AlItemList[iArrCnt].ToString();
                    }
                    else if (strHourHeader == "Feature Group: ")
                    {
                        ObjDataContractFlex.AppGroup = AlItemList[iArrCnt].ToString();
                    }
                    else if (strHourHeader == "Server Group: ")
                    {
                        ObjDataContractFlex.ServerGroup = AlItemList[iArrCnt].ToString();
                    }
                    else if (strHourHeader == "User Group: ")
                    {
                        ObjDataContractFlex.UserGroup = AlItemList[iArrCnt].ToString();
                    }
                    else if (strHourHeader == "Host Group: ")
                    {
                        ObjDataContractFlex.HostGroup = AlItemList[iArrCnt].ToString();
                    }

                    // An item whose fields all end up empty gets no chart and no tab.
                    if (ObjDataContractFlex.AppName == string.Empty && ObjDataContractFlex.ServerName == string.Empty
                        && ObjDataContractFlex.HourListUserName == string.Empty && ObjDataContractFlex.HourListHostName == string.Empty
                        && ObjDataContractFlex.AppGroup == string.Empty && ObjDataContractFlex.ServerGroup == string.Empty
                        && ObjDataContractFlex.UserGroup == string.Empty && ObjDataContractFlex.HostGroup == string.Empty)
                    {
                        // Stepping iTabcount and iTop back before continue cancels the increment
                        // in the for header. The next item then reuses this slot, so the filled
                        // charts stay contiguous. iArrCnt still advances, so the item is skipped
                        // rather than retried.
                        iTabcount--;
                        iTop--;
                        continue;
                    }

                    dsExport = null;
                    try
                    {
                        // A new service client is created for each item, and the concurrency flag
                        // picks the method as in the summary.
                        SoldeVo.localhost.MyServiceClient Obj = new localhost.MyServiceClient();
                        if (DataObject.BConcurrentUsage)
                        {
                            dsExport = Obj.GetDataForHoursChart(ObjDataContractFlex);
                        }
                        else
                        {
                            dsExport = Obj.GetDataForHoursChart_AvoidConcurrentUsage(ObjDataContractFlex);
                        }
                        if (dsExport.Tables[0].Rows.Count == 0)
                        {
                            bNoDataAvailableForAll = true;
                            // The names of items without data are joined as "'a',  'b'" for the
                            // one message shown after the loop.
                            if (strNoDataForField.ToString() == string.Empty)
                            {
                                strNoDataForField = "'" + AlItemDescList[iArrCnt].ToString() + "'";
                            }
                            else
                            {
                                strNoDataForField += ",  " + "'" + AlItemDescList[iArrCnt].ToString() + "'";
                            }
                            // This is the same slot-reuse rule as an item with no filter. The item
                            // is dropped and the next one takes its tab index. Its description is
                            // kept for the single combined message shown after the loop.
                            iTabcount--;
                            iTop--;
                            continue;
                        }

                        // The result table is kept under the item's description, at the same slot
                        // as its chart and its drill-down entry.
                        Global.dtExportData[iTabcount] = new DataTable();
                        Global.dtExportData[iTabcount] = dsExport.Tables[0];
                        Global.dtExportData[iTabcount].TableName = AlItemDescList[iArrCnt].ToString();
                        // The request is inserted at the same index as the chart slot and the
                        // stored table, which keeps the three aligned.
                        DataObject.DrillDownInfoList.Insert(iTabcount, ObjDataContractFlex);
                    }
                    catch (Exception ex)
                    {

                        CGlobalLogging.Error("Error31", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        // An error in any item stops the whole run and returns a one-slot array,
                        // so charts already built are not returned.
                        return new Xceed.Chart.ChartControl[1];
                    }

                    lngMaxHoursUsed = 0;
                    try
                    {
                        // The maximum and the axis step follow the same rule as the summary and
                        // are taken from this item's unfiltered table.
                        lngMaxHoursUsed = Convert.ToInt64(dsExport.Tables[0].Compute("max(HoursUsed)", string.Empty));
                    }
                    catch (Exception ex)
                    {
                        CGlobalLogging.Error("Error32", ex.Source + " " + ex.StackTrace + " " + ex.Message);

                    }
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(lngMaxHoursUsed);
                    if (lngMaxHoursUsed >= 10)
                    {
                        chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                    }
                    else
                    {
                        chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }

                    // The control is new, so its series collection needs no clearing before the
                    // two bar series are added.
                    BlueSerie = (Xceed.Chart.Core.BarSeries)chart.Series.Add(SeriesType.Bar);
                    BlackSerie = (Xceed.Chart.Core.BarSeries)chart.Series.Add(SeriesType.Bar);
                    BlueSerie.Name = "HoursUsed";
                    BlueSerie.DataLabels.ArrowLength = 0;
                    BlueSerie.DataLabels.ArrowLine.Width = 0;
                    BlueSerie.MultiBarMode = Xceed.Chart.Core.MultiBarMode.Series;
                    BlueSerie.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.Value;
                    BlueSerie.DataLabels.Text.Font = new Font("Arial", 7);
                    BlueSerie.DataLabels.Text.TextType = Xceed.Chart.GraphicsCore.TextType.XMLFormatted;
                    BlueSerie.DataLabels.Text.Backplane.Style = Xceed.Chart.GraphicsCore.BackplaneStyle.Bubble;
                    
                    BlackSerie.Name = "Borrow";
                    BlackSerie.DataLabels.ArrowLength = 0;
                    BlackSerie.DataLabels.ArrowLine.Width = 0;
                    BlackSerie.MultiBarMode = MultiBarMode.Clustered;
                    BlackSerie.DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.Value;
                    BlackSerie.DataLabels.Text.Font = new Font("Arial", 7);
                    BlackSerie.DataLabels.Text.TextType = Xceed.Chart.GraphicsCore.TextType.XMLFormatted;
                    BlackSerie.DataLabels.Text.Backplane.Style = Xceed.Chart.GraphicsCore.BackplaneStyle.Bubble;

                    if (DataObject.BColorOn)
                    {
                        if (DataObject.BFillEffectChecked == false)
                        {
                            BlueSerie.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                            BlueSerie.BarFillEffect.SetSolidColor(Color.White);
                            BlueSerie.BarBorder.Color = Color.DarkOrange;
                            BlackSerie.BarFillEffect.SetSolidColor(Color.White);
                            BlackSerie.Appearance.DefaultFillEffect.Color = Color.White;
                            BlackSerie.BarBorder.Color = Color.CornflowerBlue;
                        }
                        else
                        {
                            BlueSerie.Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrange);
                            BlueSerie.BarFillEffect.SetSolidColor(Color.DarkOrange);
                            BlueSerie.BarBorder.Color = Color.Black;
                            BlackSerie.BarFillEffect.SetSolidColor(Color.CornflowerBlue);
                            BlackSerie.Appearance.DefaultFillEffect.Color = Color.CornflowerBlue;
                            BlackSerie.BarBorder.Color = Color.Black;
                        }


                        BlueSerie.Appearance.DefaultFillEffect.SetTransparencyPercent(50f);
                        BlueSerie.BarFillEffect.SetTransparencyPercent(50f);
                        BlackSerie.BarFillEffect.SetTransparencyPercent(50f);
                        BlackSerie.Appearance.DefaultFillEffect.SetTransparencyPercent(50f);
                    }
                    else
                    {
                        if (DataObject.BFillEffectChecked == false)
                        {
                            BlueSerie.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                            BlueSerie.BarFillEffect.SetSolidColor(Color.White);
                            BlueSerie.BarBorder.Color = Color.Black;
                            BlackSerie.BarFillEffect.SetSolidColor(Color.White);
                            BlackSerie.Appearance.DefaultFillEffect.Color = Color.White;
                            BlackSerie.BarBorder.Color = Color.Black;
                        }
                        else
                        {
                            BlueSerie.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            BlueSerie.BarFillEffect.SetSolidColor(Color.Black);
                            BlueSerie.BarBorder.Color = Color.Black;
                            BlackSerie.BarFillEffect.SetSolidColor(Color.Black);
                            BlackSerie.Appearance.DefaultFillEffect.Color = Color.Black;
                            BlackSerie.BarBorder.Color = Color.Black;
                        }

                        BlueSerie.BarFillEffect.SetTransparencyPercent(50f);
                        BlackSerie.BarFillEffect.SetTransparencyPercent(50f);
                        BlueSerie.Appearance.DefaultFillEffect.SetTransparencyPercent(50f);
                        BlackSerie.Appearance.DefaultFillEffect.SetTransparencyPercent(50f);
                    }
                    dt1 = new DataTable();
                    if (DataObject.HoursUsedCmbSelectedString == "All")
                    {
                        dt1 = dsExport.Tables[0];
                    }
                    else
                    {
                        DataView view;
                        view = new DataView();
                        // As in the summary, the sort and filter stay on the stored table's
                        // default view after the method returns.
                        view = dsExport.Tables[0].DefaultView;
                        view.Sort = "HoursUsed";
                        if (DataObject.HoursUsedCmbSelectedString == "Between")
                        {
                            view.RowFilter = "HoursUsed >=" + DataObject.HoursUsedFrom.ToString() + " AND HoursUsed <=" + DataObject.HoursUsedTo.ToString() + "";

                        }
                        else if (DataObject.HoursUsedCmbSelectedString == "Greater than / Equal to")
                        {
                            view.RowFilter = "HoursUsed >= " + DataObject.HoursUsedFrom.ToString() + "";

                        }
                        else if (DataObject.HoursUsedCmbSelectedString == "Less than / Equal to")
                        {
                            view.RowFilter = "HoursUsed <= " + DataObject.HoursUsedFrom.ToString() + "";

                        }
                        else if (DataObject.HoursUsedCmbSelectedString == "Equal to")
                        {
                            view.RowFilter = "HoursUsed = " + DataObject.HoursUsedFrom.ToString() + "";

                        }


                        // All four comparison filters share this one ToTable call. Any other
                        // choice, including "Top", keeps the sort and no filter, so every row is
                        // plotted in ascending order.
                        dt1 = view.ToTable();

                        // This test runs only when a filter choice other than "All" was made,
                        // because "All" plots the service table itself.
                        if (dsExport.Tables[0].Rows.Count > 0 && dt1.Rows.Count <= 0)
                        {
                            if (!Global.bAutoChart)
                            {
                                MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on selected filter condition.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                                ChartExport[iTabcount].Clear();
                            }
                            // When the hours filter removes every row, the slot is given back in
                            // the same way as the other skips. In interactive mode a message is
                            // also shown for this item on its own.
                            iTabcount--;
                            iTop--;
                            continue;
                        }
                    }
                    // Every filtered row is plotted here. HoursUsed, Linger and the chosen label
                    // column must all exist in the table returned by the service.
                    for (i = 0; i < dt1.Rows.Count; i++)
                    {
                        BlueSerie.Add(Convert.ToDouble(dt1.Rows[i]["HoursUsed"].ToString()));
                        BlackSerie.Add(Convert.ToDouble(dt1.Rows[i]["Linger"].ToString()));
                        if (dt1.Rows[i][strMultipleInOneText].ToString() != string.Empty)
                        {
                            chart.Axis(StandardAxis.PrimaryX).Labels.Add(dt1.Rows[i][strMultipleInOneText].ToString());
                        }
                        else
                        {
                            chart.Axis(StandardAxis.PrimaryX).Labels.Add("<Unassigned>");
                        }
                    }
                    if (DataObject.BorrowedUsed)
                    {
                        BlackSerie.Visible = true;
                    }
                    else
                    {
                        BlackSerie.Visible = false;
                        chart.Series.Remove(BlackSerie);
                    }

                    // Each item's legend is placed with the same margins as the summary's legend.
                    legend = ChartExport[iTabcount].Legends[0];
                    legend.HorizontalMargin = 93;
                    legend.VerticalMargin = 15;

                    // Tabs are created only interactively, when a tab control exists. The chart is
                    // attached to the tab at iTabcount, which assumes the new tab lands at that
                    // index.
                    if (objSchedule == null && DataObject.tabControl != null)
                    {

                        // The tab is titled with the item's display text. The chart is then
                        // attached to the tab at iTabcount, and the image index is set on that
                        // tab.
                        DataObject.tabControl.CreateTab(AlItemDescList[iArrCnt].ToString());
                        DevComponents.DotNetBar.TabItem wnordJumpNo = new DevComponents.DotNetBar.TabItem();
                        wnordJumpNo.Name = AlItemList[iArrCnt].ToString();
                        wnordJumpNo.Text = iTabcount.ToString();
                        DataObject.tabControl.Tabs[iTabcount].ImageIndex = 0;
                        DataObject.tabControl.Tabs[iTabcount].AttachedControl.Controls.Add(ChartExport[iTabcount]);
                    }
                    // The title and axis colours are read again for each item and follow the same
                    // rule as in the summary: 0 or missing keeps the default colour.
                    registerTitle = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                    registerAxis = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                    if (registerTitle != null)
                    {
                        int iTitle = Convert.ToInt32(registerTitle.GetValue("iTitleColor"));
                        //set color from registry
                        if (iTitle != 0)
                        {
                            lblHeader.TextProps.FillEffect.Color = Color.FromArgb(iTitle);

                        }
                        else
                        {
                            lblHeader.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                        }
                    }
                    else
                    {
                        lblHeader.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                    //axis color
                    if (registerAxis != null)
                    {
                        int iAxis = Convert.ToInt32(registerAxis.GetValue("iAxisColor"));
                        //set axis colors which r store in registry
                        if (iAxis != 0)
                        {
                            lblReportHeader.TextProps.FillEffect.Color = Color.FromArgb(iAxis);
                            lblServer.TextProps.FillEffect.Color = Color.FromArgb(iAxis);
                            lblCreteadOn.TextProps.FillEffect.Color = Color.FromArgb(iAxis);
                            chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(iAxis);
                            chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(iAxis);
                            legend.Data.TextProps.FillEffect.Color = Color.FromArgb(iAxis);
                        }
                        else
                        {
                            lblReportHeader.TextProps.FillEffect.Color = Color.Black;
                            lblServer.TextProps.FillEffect.Color = Color.Black;
                            lblCreteadOn.TextProps.FillEffect.Color = Color.Black;
                            chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                            chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                            legend.Data.TextProps.FillEffect.Color = Color.Black;
                        }
                    }
                    else
                    {
                        lblReportHeader.TextProps.FillEffect.Color = Color.Black;
                        lblServer.TextProps.FillEffect.Color = Color.Black;
                        lblCreteadOn.TextProps.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        legend.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                    // These flags are set after each drawn item. Later skipped items do not reset
                    // BSuccess, so one drawn item is enough for it to end up true.
                    DataObject.BSuccess = true;
                    DataObject.BFirstChartReturn = false;
                    DataObject.BSecondChartReturn = false;


                    // In scheduled runs, settings are applied to each item chart and an image is
                    // saved on every pass.
                    if (objSchedule != null)
                    {
                        if (ChartExport[iTabcount] != null)
                        {
                            ChartExport[iTabcount].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, ChartExport[iTabcount].Charts[0]);
                        }

                        new CommonMethosService().SaveImage(ChartExport[iTabcount], DataObject, objSchedule);

                    }


                }
                if (!Global.bAutoChart)
                {
                    // A single message lists every item that had no data, after all tabs are
                    // built.
                    if (bNoDataAvailableForAll)
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these  " + strNoDataForField.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                        // After the loop, iTabcount is one past the last pass. When the last item
                        // was skipped, that slot still holds the control created for it, and that
                        // control is cleared here.
                        if (ChartExport[iTabcount] != null)
                        {
                            ChartExport[iTabcount].Clear();
                        }
                    }
                }
            }
            #endregion creating multiple
            // Settings are applied from the summary chart's slot upward and stop at the first null
            // entry. This relies on the loop above leaving no gaps between filled charts.
            for (int i1 = k; i1 < ChartExport.Length; i1++)
            {
                if (ChartExport[i1] == null)
                {
                    break;
                }
                // In scheduled runs the summary and the item charts already had settings applied,
                // so here they are applied a second time.
                ChartExport[i1].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, ChartExport[i1].Charts[0]);
            }
            // The returned array holds the summary at k and the item charts after it. Slots below
            // k hold whatever RemoveTabItem returned.
            return ChartExport;
        }
    }
}
