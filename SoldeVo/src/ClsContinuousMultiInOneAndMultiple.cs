/*
 * Builds licence-usage charts from one continuous time series per selected item. It first draws a
 * combined chart that overlays every item that returned data, then draws one chart per item in its
 * own slot. DataObject brings in the filters, dates, interval and display switches. It also
 * carries results back: return flags, drill-down contracts, created-on labels and chart types.
 * Global.dtExportData gets one export table per slot. For each item a fresh request contract holds
 * the item key in the field of the multi dimension, and the service result fills used, issued,
 * borrow and denial series. Registry colours and CommonMethosService settings are applied last,
 * and scheduled runs save images instead of opening tabs.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.DataManipulation;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

using DevComponents.DotNetBar;

using Microsoft.Win32;

namespace SoldeVo
{
    public partial class ClsContinuousMultiInOneAndMultiple
    {
        /// <summary>
        /// A public field, so it is shared by every call on the same instance and visible to other
        /// code. Each call replaces it with a new generator before the combined chart is drawn.
        /// Both the line and the area colour chains read it only in their final else branch, which
        /// serves items from index 32 on. The per-item charts use a fixed palette and never read
        /// it.
        /// </summary>
        public Random rand;
        /// <summary>
        /// Builds one combined chart of every selected item, then one chart per item on its own
        /// tab. Slot ITab-1 holds the combined chart in new-tab mode, otherwise slot 0. The
        /// per-item charts start at slot ITab. A scheduled run (objSchedule not null) shows no tabs
        /// and saves an image of each chart instead.
        /// </summary>
        public ChartControl[] ContinuousMultiInOneAndMultipleChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // The random generator gives line and area colours to items after the 32nd. Those
            // colours differ from one run to the next.
            rand = new Random();
            // Every filter and description string starts empty and stays empty unless the selected
            // tab branch below fills it. Both loops skip an item, without calling the service,
            // only when all eight filter fields of its contract are string.Empty after the item
            // key is written in. The title parser also reads these strings, and an empty
            // description still gives a label such as 'Server: ' with nothing after it.
            string strAppName = string.Empty, strServerName = string.Empty, strUserName = string.Empty, strHostName = string.Empty, strAppGroup = string.Empty,
                    strServGroup = string.Empty, strUserGroup = string.Empty, strHostGroup = string.Empty, strAppDesc = string.Empty, strServerDesc = string.Empty,
                    strDescription = string.Empty, strSubDescription = string.Empty, strAllName = string.Empty, strNoDataNames = string.Empty,
                    strTitle = string.Empty, strAveLine = string.Empty;
            // TimeFrame must hold at least one '-' because both halves are read. Text with no '-'
            // fails at arrTimeFrame[1].
            string[] arrTimeFrame = DataObject.TimeFrame.Split('-');
            // bNoData records that at least one item came back with zero rows, so the message
            // after the loop can list those items. bHaveData records that at least one item had
            // rows, and it alone decides whether the legend and text colour block after the
            // combined loop runs. Both can be true in one run when some items have data and others
            // do not. Both stay false when every item is skipped for an empty contract.
            bool bNoData = false, bHaveData = false;
            // Both lists start empty, so a MultipleInOne value that matches none of the eight
            // branches below leaves zero items to loop over instead of a null list. When a branch
            // does match, the variables take the DataObject's own list objects by reference, not
            // copies. Any change made through these variables therefore reaches the caller's
            // lists.
            var arrAppName = new ArrayList();
            var arrDescription = new ArrayList();

            // The contract made here is only a starting value. Each pass of both loops builds a
            // fresh contract, so values written for one item never carry over to the next. This
            // includes the group fields that the max-licence block writes back.
            localhost.DataContractFlex objDataContract = new localhost.DataContractFlex();
            // TimeFrame supplies StartTimeFrame and EndTimeFrame as text, taken from the two parts
            // around the first dash without trimming. The date range itself reaches the service
            // through MinDate and MaxDate, which come from FromDate and ToDate and not from this
            // text. A third part after a second dash is ignored.
            objDataContract.StartTimeFrame = arrTimeFrame[0].ToString();
            objDataContract.EndTimeFrame = arrTimeFrame[1].ToString();
            localhost.MyServiceClient objMyService = new localhost.MyServiceClient();

            // Both lists get one entry per chart drawn further down, so they must exist first.
            if (DataObject.ArlCreatedDateTime == null)
            {
                DataObject.ArlCreatedDateTime = new ArrayList();
            }
            if (DataObject.ICurrentChartType == null)
            {
                DataObject.ICurrentChartType = new ArrayList();
            }
            // Strips the word "minutes" from the interval text. What is left is compared with
            // "60", "30", "20", "10" and "6", and is parsed as a number of minutes when gaps are
            // filled in the per-item charts.
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();
            // The two tabs keep their filters in different DataObject fields. Any other tab leaves
            // every filter empty.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                // The feature-server tab has only feature and server filters, so user, host, user
                // group and host group filters stay empty. The two group filters come from
                // FSFeatureGroupList and FSServerGroupList. The descriptions used by the title
                // parser come from AppNameDesc and ServerNameDesc. A feature-server selection
                // therefore never reads the group tab's fields.
                strAppName = DataObject.AppName;
                strServerName = DataObject.ServerName;
                strAppGroup = DataObject.FSFeatureGroupList;
                strServGroup = DataObject.FSServerGroupList;
                strAppDesc = DataObject.AppNameDesc;
                strServerDesc = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
                // The group tab fills all eight filters. It takes the feature and server names
                // from FeatureNameGroup and ServerNameGroup instead of AppName and ServerName, so
                // the two tabs keep separate selections in the same DataObject. If SelectedTabName
                // matches neither branch, every filter and description stays empty. Each item
                // contract then holds only its own key, and the title parser prints labels with no
                // names after them.
                strAppName = DataObject.FeatureNameGroup;
                strServerName = DataObject.ServerNameGroup;
                strUserName = DataObject.UserName;
                strHostName = DataObject.HostName;
                strAppGroup = DataObject.AppGroup;
                strServGroup = DataObject.ServerGroup;
                strUserGroup = DataObject.UserGroup;
                strHostGroup = DataObject.HostGroup;
                strAppDesc = DataObject.FeatureNameDescGroup;
                strServerDesc = DataObject.ServerNameDescGroup;
            }
            // These three values feed both the request and the chart. FromDate and ToDate become
            // MinDate and MaxDate on every contract and also bound the X scale. GroupName is sent
            // to the service and is also parsed below into the title. The per-item phase reads all
            // three again from the same DataObject fields.
            DateTime dtFromDate = DataObject.FromDate;
            DateTime dtToDate = DataObject.ToDate;
            string strGroup = DataObject.GroupName;

            // The multi dimension must appear inside GroupName, for example "Features" inside
            // "Features - Servers". Otherwise the method returns a one-slot array whose only entry
            // is null.
            if (!strGroup.Contains(DataObject.MultipleInOne))
            {
                // A scheduled run returns quietly here. An interactive run shows a message owned
                // by ObjSender, which is cast to a window owner first. A non-null ObjSender that
                // is not a window owner makes that cast throw before any message appears.
                if (objSchedule == null)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                }
                // Callers get an array of length 1 with a null entry, not the usual 1001 slots.
                return new ChartControl[1];
            }
            // Picks the list of item keys to loop over and the list of display names. For users,
            // hosts and every kind of group, both are the same list.
            if (DataObject.MultipleInOne == "Features")
            {
                // For features and servers the key list and the description list are separate, so
                // both must hold the same items in the same order. arrAppName[i] is sent to the
                // service, and arrDescription[i] names that item in the legend, the title, the tab
                // and the no-data message. A description list shorter than the key list throws as
                // soon as an item past its end is named. For the other six dimensions one list
                // fills both roles.
                arrAppName = DataObject.AppNameList;
                arrDescription = DataObject.AppNameDescList;
                strAllName = "Features";
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                arrAppName = DataObject.ServerNameList;
                arrDescription = DataObject.ServerNameDescList;
                strAllName = "Servers";
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                arrAppName = DataObject.ArlUsers;
                arrDescription = DataObject.ArlUsers;
                strAllName = "Users";
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                arrAppName = DataObject.ArlHosts;
                arrDescription = DataObject.ArlHosts;
                strAllName = "Hosts";
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                arrAppName = DataObject.AppGroupList;
                arrDescription = DataObject.AppGroupList;
                strAllName = "Feature Groups";
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                arrAppName = DataObject.ServerGroupList;
                arrDescription = DataObject.ServerGroupList;
                strAllName = "Server Groups";
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                arrAppName = DataObject.UserGroupList;
                arrDescription = DataObject.UserGroupList;
                strAllName = "User Groups";
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                arrAppName = DataObject.HostGroupList;
                arrDescription = DataObject.HostGroupList;
                strAllName = "Host Groups";
            }

            // dtMin and dtMax are copies kept for the X axis of the combined chart. dtMin is also
            // used later by every per-item chart. Each one compares dtMin with its first data slot
            // to decide whether its axis starts at that slot instead of at the requested start.
            DateTime dtMin = dtFromDate;
            DateTime dtMax = dtToDate;
            // Counts whole days with both ends included. From and To on the same day give 1, and
            // Monday to Wednesday gives 3.
            Int64 ilDays = dtMax.Subtract(dtMin).Days + 1;
            // The three return flags are cleared only here, after the combination check, so the
            // one-slot return above leaves them as an earlier call left them. From here on,
            // BReturn becomes true only when the user declines a warning. BFirstChartReturn and
            // BSecondChartReturn are set false again after the combined loop when at least one
            // item had data.
            DataObject.BFirstChartReturn = false;
            DataObject.BSecondChartReturn = false;
            DataObject.BReturn = false;
            // Warns before a whole-year request at a fine interval. The point counts in the
            // messages are rough figures: a year at 60 minutes is about 8760 points.
            if (objSchedule == null && !DataObject.BMoreThanTenThousand)
            {
                // dlgRes starts as No, so a shown warning lets the build go on only after an
                // explicit Yes. bShowDataResMsg turns false when no interval and preset pair
                // matches, which lets every other request through without a question. Scheduled
                // runs and requests flagged BMoreThanTenThousand skip this whole block.
                DialogResult dlgRes = DialogResult.No;
                bool bShowDataResMsg = true;
                // Only the two whole-year presets can trigger a warning. A custom range of the
                // same length at the same interval passes without one, because the test reads
                // StrPresetValue and not the dates.
                bool bWholeYear = DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year";

                // The interval text was stripped of 'minutes' and trimmed before this point, so
                // '60 minutes' matches "60" here. Day-based intervals such as '1 day' or '1 week'
                // match none of the five texts and never warn.
                if (DataObject.StrInterval == "60" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else if (DataObject.StrInterval == "30" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else if (DataObject.StrInterval == "20" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else if (DataObject.StrInterval == "10" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else if (DataObject.StrInterval == "6" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else
                    bShowDataResMsg = false;
                // A "No" answer, or closing the box, stops the method. It sets BReturn and returns
                // an empty 1001-slot array.
                if (bShowDataResMsg)
                {
                    // Yes sets the wait cursor and lets the method go on to the build below.
                    if (dlgRes == DialogResult.Yes)
                        Cursor.Current = Cursors.WaitCursor;
                    else
                    {
                        DataObject.BReturn = true;
                        // The empty 1001-slot array together with BReturn = true tells the caller
                        // the user cancelled.
                        return new ChartControl[1001];
                    }
                }
            }

            // intIndex counts the characters up to a dash, and i drives the scan. The per-item
            // title parser uses both again and resets intIndex to 0 first, because after this
            // block intIndex holds the position just past the first ' - '.
            int intIndex = 0, i = 0;
            // strdes holds the text after the first ' - ' of GroupName. In a three-level name it
            // is cut again and then holds the rest from the second dash on. For 'Features -
            // Servers - Users' it first becomes 'Servers - Users' and then '- Users'.
            string strdes;
            try
            {
                // Counts the characters before the first '-' in GroupName. If GroupName has no
                // '-', indexing runs past the end, the empty catch below swallows the error, and
                // all descriptions stay empty.
                for (i = 0; strGroup[i].ToString() != "-"; i++)
                {
                    intIndex++;
                }
                // The prefix keeps the space before the dash. "Servers - Features" gives the
                // prefix "Servers ", so the compared strings end in a space.
                if (strGroup.Substring(0, intIndex) == "Servers ")
                {
                    // One name gives the singular label, and a comma-separated list gives the
                    // plural.
                    if (strServerDesc.IndexOf(",") == -1)
                    {
                        strDescription = "Server: " + strServerDesc;
                    }
                    else
                    {
                        strDescription = "Servers: " + strServerDesc;
                    }
                }
                else if (strGroup.Substring(0, intIndex) == "Server Groups ")
                {
                    // Group levels take their text from ServerGroupTitle and AppGroupTitle instead
                    // of a description string. A null title makes IndexOf throw, and the empty
                    // catch at the end of this block stops the parse. Every later part of the
                    // title, the sub description and the last level, then stays empty.
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                    {
                        strDescription = "Server Group: " + DataObject.ServerGroupTitle;
                    }
                    else
                    {
                        strDescription = "Server Groups: " + DataObject.ServerGroupTitle;
                    }
                }
                else if (strGroup.Substring(0, intIndex) == "Features ")
                {
                    if (strAppDesc.IndexOf(",") == -1)
                    {
                        strDescription = "Feature: " + strAppDesc;
                    }
                    else
                    {
                        strDescription = "Features: " + strAppDesc;
                    }
                }
                else if (strGroup.Substring(0, intIndex) == "Feature Groups ")
                {
                    if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                    {
                        strDescription = "Feature Group: " + DataObject.AppGroupTitle;
                    }
                    else
                    {
                        strDescription = "Feature Groups: " + DataObject.AppGroupTitle;
                    }
                }

                // Skips the dash and the space after it. In "Servers - Features", intIndex goes
                // from 8 to 10, and strdes becomes "Features".
                intIndex += 2;
                strdes = strGroup.Substring(intIndex, strGroup.Length - intIndex);
                // A second dash means three levels, such as "Features - Servers - Users". The
                // middle level becomes the sub description and the last level becomes strAveLine.
                if (strdes.Contains("-"))
                {
                    // The second dash is counted from the start of strdes, not of GroupName, so
                    // intIndex restarts at 0. In 'Servers - Users' the scan stops at 8, which
                    // gives the prefix 'Servers ' with its trailing space, the same shape as the
                    // first-level prefixes.
                    intIndex = 0;
                    for (i = 0; strdes[i].ToString() != "-"; i++)
                    {
                        intIndex++;
                    }
                    if (strdes.Substring(0, intIndex) == "Servers ")
                    {
                        if (strServerDesc.IndexOf(",") == -1)
                            strSubDescription = " - Server: " + strServerDesc;
                        else
                            strSubDescription = " - Servers: " + strServerDesc;
                    }
                    else if (strdes.Substring(0, intIndex) == "Server Groups ")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            strSubDescription = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (strdes.Substring(0, intIndex) == "Features ")
                    {
                        if (strAppDesc.IndexOf(",") == -1)
                            strSubDescription = " - Feature: " + strAppDesc;
                        else
                            strSubDescription = " - Features: " + strAppDesc;
                    }
                    else if (strdes.Substring(0, intIndex) == "Feature Groups ")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            strSubDescription = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    // After the cut, strdes still starts with "- ", so the third-level names are
                    // compared with that prefix.
                    strdes = strdes.Substring(intIndex, strdes.Length - intIndex);
                    // The third level can only be a user or host dimension. Feature and server
                    // names here add nothing.
                    if (strdes == "- Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            strAveLine = " - User: " + DataObject.UserNameTitle;
                        else
                            strAveLine = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (strdes == "- User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            strAveLine = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            strAveLine = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (strdes == "- Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            strAveLine = " - Host: " + DataObject.HostNameTitle;
                        else
                            strAveLine = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (strdes == "- Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            strAveLine = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            strAveLine = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
                else
                {
                    // With only two levels, the second level can be any of the eight dimensions.
                    if (strdes == "Servers")
                    {
                        if (strServerDesc.IndexOf(",") == -1)
                            strSubDescription = " - Server: " + strServerDesc;
                        else
                            strSubDescription = " - Servers: " + strServerDesc;
                    }
                    else if (strdes == "Server Groups")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            strSubDescription = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (strdes == "Features")
                    {
                        if (strAppDesc.IndexOf(",") == -1)
                            strSubDescription = " - Feature: " + strAppDesc;
                        else
                            strSubDescription = " - Features: " + strAppDesc;
                    }
                    else if (strdes == "Feature Groups")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - Feature Group: " + DataObject.AppGroupTitle;
                        else
                            strSubDescription = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    else if (strdes == "Users")
                    {
                        // Users and hosts have no description strings in DataObject, so their
                        // labels come from UserNameTitle and HostNameTitle, the same way the group
                        // labels come from the group title fields. The comma test works as
                        // elsewhere: 'u1, u2' gives ' - Users: u1, u2', and 'u1' gives ' - User:
                        // u1'.
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            strSubDescription = " - User: " + DataObject.UserNameTitle;
                        else
                            strSubDescription = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (strdes == "User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            strSubDescription = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (strdes == "Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            strSubDescription = " - Host: " + DataObject.HostNameTitle;
                        else
                            strSubDescription = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (strdes == "Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            strSubDescription = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }

            }
            catch
            {
            }

            // Outside new-tab mode the combined chart always goes in slot 0 and replaces what was
            // there.
            int iStart = 0;
            // ITab must be at least 1 in new-tab mode. With ITab 0, iStart becomes -1, which no
            // slot of the chart array has.
            if (DataObject.BNewChartinNewtabChecked == true)
            {
                iStart = DataObject.ITab;
                iStart = iStart - 1;
            }
            // The array has 1001 slots. Together with the 1000-tab check below, this keeps slot
            // indexes in range.
            ChartControl[] arrChartControl = new ChartControl[1001];
            // The array returned here is the one used from now on. Its slot iStart must hold a
            // ChartControl, because it is cleared and configured next.
            arrChartControl = new CommonMethosService().RemoveTabItem(arrChartControl, DataObject);
            if (objSchedule != null)
            {
                // Scheduled runs with no image name get a name built from the dimension, for
                // example "MultiFeaturesInOne".
                if (objSchedule.ImageName.Trim().Equals(string.Empty))
                {
                    objSchedule.ImageName = "Multi" + DataObject.MultipleInOne + "InOne";
                }
            }
            // Tab text is set only for interactive runs. A scheduled run may have no tab control.
            if (objSchedule == null)
                DataObject.tabControl.Tabs[iStart].Text = "Multi" + DataObject.MultipleInOne + "InOne";
            arrChartControl[iStart].Clear();
            arrChartControl[iStart].Settings.RenderDevice = RenderDevice.Image;
            // Replaces the angle brackets with the word itself, so the title escaping below does
            // not turn them into visible entities.
            if (strDescription.Contains("<Unassigned>"))
            {
                strDescription = strDescription.Replace("<Unassigned>", "Unassigned");
            }
            if (strSubDescription.Contains("<Unassigned>"))
            {
                strSubDescription = strSubDescription.Replace("<Unassigned>", "Unassigned");
            }
            if (strAveLine.Contains("<Unassigned>"))
            {
                strAveLine = strAveLine.Replace("<Unassigned>", "Unassigned");
            }
            // Title shape: "Used licenses - Features: A, B - Server: S1 - Users: u1".
            strTitle = "Used licenses - " + strDescription + strSubDescription + strAveLine;
            // Only ranges of one or two days get the date range line, because longer ranges
            // already show dates on the X axis.
            if (ilDays <= 2)
            {
                // ToShortDateString follows the current culture, so the date-range line in the
                // title reads differently on differently set up machines, the same as the axis
                // labels.
                strTitle = strTitle + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString();
            }
            // This empty label is never added to the chart. AddHeader below creates the header
            // label and returns it, and the variable then points at that returned label. Only the
            // returned label is styled here and may be recoloured from the registry after the
            // combined loop.
            ChartLabel objChartLabel1 = new ChartLabel();
            // Tidies the separators first. The ampersand is escaped before the other characters,
            // so entities added next are not escaped twice.
            strTitle = strTitle.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;");
            // The advanced text renderer reads markup, so literal angle brackets and quotes in
            // names have to become entities.
            strTitle = strTitle.Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
            // Restores the one line break the title means to keep. For example, "a;<br/>b" first
            // becomes "a<br/>b", then "a&lt;br/&gt;b", then "a<br/>b" again.
            strTitle = strTitle.Replace("&lt;br/&gt;", "<br/>");
            objChartLabel1 = arrChartControl[iStart].Labels.AddHeader(strTitle);

            objChartLabel1.TextProps.HorzAlign = HorzAlign.Center;
            objChartLabel1.TextProps.VertAlign = VertAlign.Center;
            objChartLabel1.TextProps.Backplane.Visible = false;
            objChartLabel1.TextProps.TextType = TextType.Advanced;
            // This fixed colour is the title's starting colour. After the combined loop, and only
            // when at least one item had data, a non-zero stored title colour replaces it.
            // Otherwise the same fixed colour is written again.
            objChartLabel1.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);
            // Titles over 120 characters sit 1 unit from the top instead of 3, leaving room for a
            // wrapped second line.
            if (strTitle.Length > 120)
            {
                // strTitle is already escaped when its length is tested. Each '&' counts as five
                // characters and each '<' or '>' as four toward the 120-character limit. Only the
                // restored '<br/>' keeps its plain five characters.
                objChartLabel1.HorizontalMargin = 10;
                objChartLabel1.VerticalMargin = 1;
            }
            else
            {
                objChartLabel1.HorizontalMargin = 10;
                objChartLabel1.VerticalMargin = 3;
            }
            // myChart is the first chart inside the control, and every axis, wall and series call
            // that follows goes to it. The per-item loop later points the same variable at the
            // chart of each new control, so after that loop it refers to the last per-item chart.
            Chart myChart = arrChartControl[iStart].Charts[0];
            myChart.MarginMode = MarginMode.MarginsRectangle;
            // The margins are percentages of the control, leaving space for the rotated axis
            // captions and the legend on the right.
            myChart.Margins = new RectangleF(15, 12, 70, 70);
            // Grid colours and patterns for the combined chart come from DataObject, so the
            // caller's settings decide them. The per-item charts do not read these four fields and
            // use fixed WhiteSmoke grid lines with a fixed pattern.
            myChart.Axis(StandardAxis.Depth).Visible = false;
            myChart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
            myChart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;
            myChart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
            myChart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;
            myChart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Right, true);
            // Manual date-time scaling lets the code below fix Min, Max and the tick step itself.
            // Values on this axis are OLE Automation dates as produced by ToOADate: the whole part
            // counts days and the fraction is the time of day, so noon adds 0.5.
            myChart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.DateTimeScaleManual;
            myChart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.5f;
            myChart.Axis(StandardAxis.PrimaryX).MinorTickLength = 1f;
            myChart.Axis(StandardAxis.PrimaryY).NumericScale.MinorTickCount = 1;
            // Intervals of a day or longer get no minor ticks. The shorter ones follow the chart
            // type, and an unknown type keeps the library default.
            if (DataObject.StrInterval.Equals("1 day") || DataObject.StrInterval.Equals("1 week") || DataObject.StrInterval.Equals("1 month") || DataObject.StrInterval.Equals("1 year"))
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
            else
            {
                // StrChartType is upper-cased and trimmed first, so ' month ' and 'Month' both
                // match "MONTH". The empty type gets one minor tick in this chart, while the
                // per-item charts give it none.
                switch (DataObject.StrChartType.ToUpper().Trim())
                {
                    case "MONTH":
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 2;
                        break;
                    case "WEEK":
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
                        break;
                    case "":
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
                        break;
                    case "FROMTO":
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 2;
                        break;
                }
            }

            // The X range is fixed to the requested dates instead of the data. A gap at the start
            // or end then still shows as empty space.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
            // ToOADate turns each bound into a day count, so a one-day range spans exactly 1.0 on
            // the axis. Max is the exact moment held in ToDate, so its time part decides how much
            // of the last day the axis shows.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (double)dtMin.ToOADate();
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = (double)dtMax.ToOADate();
            // Custom mode makes the axis use CustomStep for its major ticks. Only the
            // month-interval branch below leaves this mode and switches to calendar months. Every
            // other branch changes only CustomStep.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Custom;

            // A starting step of 4 days 4 hours. The range table below replaces it for nearly
            // every case.
            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                TimeSpan.Parse(new TimeSpan(4, 4, 0, 0).ToString());

            myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
            myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.CustomDateTime;
            // Axis dates follow the current thread culture, so the same chart shows different
            // label formats on differently set up machines.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Both patterns come from the same culture. The short date pattern labels most ranges,
            // and the short time pattern is used only for ranges under two days, where ticks are
            // two hours apart.
            string strHorizontalFormat = culture.DateTimeFormat.ShortDatePattern;
            string strLabelFormat = culture.DateTimeFormat.ShortTimePattern;

            myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strHorizontalFormat;
            // The background and walls start as white-to-white gradients, which draw plain white.
            // The registry values below replace only the begin and end colours, so the gradient
            // styles chosen here stay. A stored pair of colours is then drawn in these styles.
            arrChartControl[iStart].Background.FillEffect.SetGradient(GradientStyle.VertLeft, GradientVariant.Variant2, Color.White, Color.White);
            myChart.Wall(ChartWallType.Right).FillEffect.SetGradient(GradientStyle.Rectangle, GradientVariant.Variant0Color0, Color.White, Color.White);
            myChart.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Rectangle, GradientVariant.Variant0Color0, Color.White, Color.White);
            myChart.Wall(ChartWallType.Floor).FillEffect.SetGradient(GradientStyle.Rectangle, GradientVariant.Variant0Color0, Color.White, Color.White);


            // The four keys are opened here for the combined chart and opened again before the
            // per-item loop. Each per-item pass then reads its values from those second handles. A
            // missing key gives null, and every null key leads to a white colour below.
            RegistryKey keymyKeyBegin;
            RegistryKey keymyKeyEnd;
            RegistryKey keVerticalBegin;
            RegistryKey keyVerticalEnd;
            // The four keys hold the user's colour choices for the walls (begin and end) and for
            // the surrounding background (begin and end).
            keymyKeyBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            keymyKeyEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            keVerticalBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            keyVerticalEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            // A missing key or a stored 0 both mean "not set" and fall back to white. A stored
            // value is a full ARGB integer given to Color.FromArgb.
            if (keymyKeyBegin != null)
            {
                // Convert.ToInt32 returns 0 for a null object, so a key without the iChartBegin
                // value falls into the white branch just like a stored 0. A stored value that
                // cannot be read as a number makes Convert.ToInt32 throw, and no catch surrounds
                // this code.
                int iChartBegin = Convert.ToInt32(keymyKeyBegin.GetValue("iChartBegin"));
                if (iChartBegin != 0)
                {
                    // Color.FromArgb with one int takes all four channels from it: alpha in the
                    // top byte, then red, green and blue. A value stored with no alpha bits
                    // therefore gives a fully transparent colour, not an opaque one.
                    Color Surrbegin = Color.FromArgb(iChartBegin);
                    myChart.Wall(ChartWallType.Right).FillEffect.BeginColor = Surrbegin;
                    myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = Surrbegin;
                    myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Surrbegin;
                }
                else
                {
                    myChart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                    myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                    myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                myChart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
            }
            if (keymyKeyEnd != null)
            {
                int iChartEnd = Convert.ToInt32(keymyKeyEnd.GetValue("iChartEnd"));
                if (iChartEnd != 0)
                {
                    Color Surrend = Color.FromArgb(iChartEnd);
                    myChart.Wall(ChartWallType.Right).FillEffect.EndColor = Surrend;
                    myChart.Wall(ChartWallType.Left).FillEffect.EndColor = Surrend;
                    myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = Surrend;
                }
                else
                {
                    myChart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                    myChart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                    myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                myChart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                myChart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
            }
            if (keVerticalBegin != null)
            {
                int iChartSurrBegin = Convert.ToInt32(keVerticalBegin.GetValue("iChartSurrBegin"));
                if (iChartSurrBegin != 0)
                {
                    Color Surbegin = Color.FromArgb(iChartSurrBegin);
                    arrChartControl[iStart].Background.FillEffect.BeginColor = Surbegin;
                }
                else
                {
                    arrChartControl[iStart].Background.FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                arrChartControl[iStart].Background.FillEffect.BeginColor = Color.White;
            }
            if (keyVerticalEnd != null)
            {
                int iChartSurrEnd = Convert.ToInt32(keyVerticalEnd.GetValue("iChartSurrEnd"));
                if (iChartSurrEnd != 0)
                {
                    Color Surrend = Color.FromArgb(iChartSurrEnd);
                    arrChartControl[iStart].Background.FillEffect.EndColor = Surrend;
                }
                else
                {
                    arrChartControl[iStart].Background.FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                arrChartControl[iStart].Background.FillEffect.EndColor = Color.White;
            }
            // Major tick step by range. One-day intervals up to 32 days tick daily. Week intervals
            // up to 180 days tick weekly. Month intervals tick each month. Otherwise the step
            // comes from the range: for example, 40 days uses a 5-day step and 120 days uses 15
            // days.
            if (DataObject.BOneDayInterval == true && ilDays <= 32)
            {
                // BOneDayInterval is tested before any interval text, so for ranges of up to 32
                // days the flag alone sets a one-day step. With the flag set and a longer range,
                // the test falls through to the week, month and year texts and then to the range
                // table.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
            }
            else if (DataObject.StrInterval == "1 week" && ilDays <= 180)
            {
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
            }
            else if (DataObject.StrInterval == "1 month")
            {
                // MMM gives the abbreviated month name of the current culture, so the month part
                // of these labels follows the machine's language, while yyyy always prints four
                // digits.
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                // Month intervals use calendar-month ticks, because a fixed day count would drift
                // against month starts.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Months;
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MonthsStep = 1;
            }
            else if (DataObject.StrInterval == "1 year")
            {
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
            }
            else if (ilDays > 300)
            {
                // The range table is read from top to bottom and leaves no gaps: over 300 days,
                // 150 to 300, 100 to 149, 50 to 99, 32 to 49, 16 to 31, 9 to 15, 2 to 8, and under
                // 2. Every range gets a step unless an interval branch above already set one.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(31, 0, 0, 0).ToString());
            }
            else if (ilDays <= 300 && ilDays >= 150)
            {
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
            }
            else if (ilDays >= 100 && ilDays < 150)
            {
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
            }
            else if (ilDays < 100 && ilDays >= 50)
            {
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
            }
            else if (ilDays < 50 && ilDays > 31)
            {
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
            }
            else if (ilDays <= 31 && ilDays > 15)
            {
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
            }
            else if (ilDays <= 15 && ilDays >= 9)
            {
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
            }
            else if (ilDays < 9 && ilDays >= 2)
            {
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
            }
            else if (ilDays < 2)
            {
                // A range under two days shows times, not dates, with a tick every 2 hours.
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strLabelFormat;
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                 TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
            }
            // X labels are drawn at 45 degrees, right-aligned to their tick, with staggering off.
            // Both axes use Arial 10 in the advanced text mode. The per-item charts repeat these
            // settings for their own axes.
            myChart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
            myChart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
            myChart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
            myChart.Axis(StandardAxis.PrimaryX).Text.Font = new System.Drawing.Font("Arial", 10);
            myChart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.Advanced;
            myChart.Axis(StandardAxis.PrimaryY).Text.Font = new System.Drawing.Font("Arial", 10);
            myChart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.Advanced;

            // Axis captions are free labels placed by margin percentages, not axis titles.
            ChartLabel objDateTime = new ChartLabel();
            // HorizontalMargin 50 and VerticalMargin 97 put 'Date Time' at half the width, near
            // the bottom. Further down, 10 across and 50 down, with a 90-degree turn, put 'No of
            // Licenses' near the left edge at half height.
            objDateTime.Text = "Date Time";
            objDateTime.HorizontalMargin = 50;
            objDateTime.VerticalMargin = 97;
            objDateTime.TextProps.HorzAlign = HorzAlign.Left;
            objDateTime.TextProps.VertAlign = VertAlign.Near;
            objDateTime.TextProps.Backplane.Visible = false;
            objDateTime.TextProps.Font = new System.Drawing.Font("Arial", 10);
            objDateTime.TextProps.TextType = TextType.Advanced;
            arrChartControl[iStart].Labels.Add(objDateTime);

            ChartLabel objNoofLicense = new ChartLabel();
            objNoofLicense.Text = "No of Licenses";
            objNoofLicense.HorizontalMargin = 10;
            objNoofLicense.VerticalMargin = 50;
            objNoofLicense.TextProps.Orientation = 90;
            objNoofLicense.TextProps.HorzAlign = HorzAlign.Left;
            objNoofLicense.TextProps.VertAlign = VertAlign.Center;
            objNoofLicense.TextProps.Backplane.Visible = false;
            objNoofLicense.TextProps.Font = new System.Drawing.Font("Arial", 10);
            objNoofLicense.TextProps.TextType = TextType.Advanced;
            arrChartControl[iStart].Labels.Add(objNoofLicense);
            ChartLabel objTimedate = new ChartLabel();
            // The created-on text takes DateTime.Now when the label is built and formats it with
            // the current culture. Each per-item chart builds its own text later, so the times
            // shown can differ from chart to chart within one run.
            objTimedate.Text = "Created On: " + System.DateTime.Now.ToString();
            objTimedate.HorizontalMargin = 10;
            objTimedate.VerticalMargin = 100;
            objTimedate.TextProps.HorzAlign = HorzAlign.Center;
            objTimedate.TextProps.VertAlign = VertAlign.Far;
            objTimedate.TextProps.FillEffect.Color = System.Drawing.Color.Black;
            objTimedate.TextProps.Backplane.Visible = false;
            objTimedate.TextProps.Font = new System.Drawing.Font("Arial", 10);
            objTimedate.TextProps.TextType = TextType.Advanced;
            // The created-on label is always built and stored in ArlCreatedDateTime. It is added
            // to the chart only when BShowDateTime is set. strCreatedDateTimeInMove records for
            // each slot whether it was shown.
            if (DataObject.BShowDateTime == true)
            {
                arrChartControl[iStart].Labels.Add(objTimedate);
                // strCreatedDateTimeInMove uses the same slot numbers as arrChartControl, so it
                // must have at least iStart+1 entries. A slot holds "true" when its chart shows
                // the created-on label and null when it does not.
                DataObject.strCreatedDateTimeInMove[iStart] = "true";
            }
            else
            {
                DataObject.strCreatedDateTimeInMove[iStart] = null;
            }
            // Repeats the earlier null checks. The lists cannot have become null in between.
            if (DataObject.ArlCreatedDateTime == null)
            {
                DataObject.ArlCreatedDateTime = new System.Collections.ArrayList();
            }
            if (DataObject.ICurrentChartType == null)
            {
                DataObject.ICurrentChartType = new System.Collections.ArrayList();
            }
            // One entry per chart in both lists, in the order the charts are built, combined chart
            // first.
            DataObject.ArlCreatedDateTime.Add(objTimedate);
            // The per-item loop adds to both lists before its skip checks. Each list therefore
            // grows by one entry for this chart plus one for every per-item pass, including passes
            // later skipped for an empty contract or missing data.
            DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

            // These arrays are indexed by item position. Items that are skipped or have no data
            // leave a null entry.
            LineSeries[] arrLine = new LineSeries[arrAppName.Count];
            LineSeries[] srrLine1 = new LineSeries[arrAppName.Count];
            AreaSeries[] arrArea = new AreaSeries[arrAppName.Count];
            AreaSeries[] airArea1 = new AreaSeries[arrAppName.Count];
            DataSet dsGraph = null;
            // The export table for the combined chart gets the rows of every item that returned
            // data, merged into one table.
            Global.dtExportData[iStart] = new DataTable();
            // The table name matches the tab text set earlier, for example 'MultiFeaturesInOne',
            // so the export of the combined chart carries the same name as its tab.
            Global.dtExportData[iStart].TableName = "Multi" + DataObject.MultipleInOne + "InOne";
            // The unchecked fill effect draws lines. The else branch draws the same data as areas.
            if (DataObject.BFillEffectChecked == false)
            {
                for (int iGraphLoop = 0; iGraphLoop < arrAppName.Count; iGraphLoop++)
                {
                    // The DataSet made here is replaced by the service result a few lines down. An
                    // item skipped for an empty contract leaves it unused until the next pass
                    // makes another one.
                    dsGraph = new DataSet();
                    objDataContract = new localhost.DataContractFlex();
                    objDataContract.StartTimeFrame = arrTimeFrame[0].ToString();
                    objDataContract.EndTimeFrame = arrTimeFrame[1].ToString();
                    // The contract is reset to the common filters on every pass. Only the field
                    // for the current dimension is then replaced by the item's key.
                    objDataContract.AppName = strAppName;
                    objDataContract.ServerName = strServerName;
                    objDataContract.UserName = strUserName;
                    objDataContract.HostName = strHostName;
                    objDataContract.AppGroup = strAppGroup;
                    objDataContract.ServerGroup = strServGroup;
                    objDataContract.UserGroup = strUserGroup;
                    objDataContract.HostGroup = strHostGroup;
                    objDataContract.GroupName = strGroup;
                    objDataContract.SelectedTabName = DataObject.SelectedTabName;
                    objDataContract.MinDate = dtFromDate;
                    objDataContract.MaxDate = dtToDate;
                    objDataContract.Interval = DataObject.StrInterval;
                    objDataContract.SelectedTabName = DataObject.SelectedTabName;

                    // strAllName decides which single field takes the item key, while the other
                    // seven keep the tab's common filter. For example, with 'Servers' an item 'S2'
                    // on the group tab asks for server S2 together with the selected features,
                    // users, hosts and groups.
                    if (strAllName == "Features")
                    {
                        objDataContract.AppName = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Feature Groups")
                    {
                        objDataContract.AppGroup = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Servers")
                    {
                        objDataContract.ServerName = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Server Groups")
                    {
                        objDataContract.ServerGroup = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Users")
                    {
                        objDataContract.UserName = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "User Groups")
                    {
                        objDataContract.UserGroup = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Hosts")
                    {
                        objDataContract.HostName = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Host Groups")
                    {
                        objDataContract.HostGroup = arrAppName[iGraphLoop].ToString();
                    }
                    objDataContract.ConcurrentUsage = DataObject.BConcurrentUsage;
                    // An item that leaves every filter empty is skipped without a request, so it
                    // is not listed as "no data" either.
                    if (objDataContract.AppName == string.Empty && objDataContract.ServerName == string.Empty && objDataContract.UserName == string.Empty
                        && objDataContract.HostName == string.Empty && objDataContract.AppGroup == string.Empty && objDataContract.ServerGroup == string.Empty
                        && objDataContract.UserGroup == string.Empty && objDataContract.HostGroup == string.Empty)
                        continue;

                    // The call is synchronous, one request per item, so the chart is finished only
                    // after every request in the loop has returned. No try surrounds this call, so
                    // a failure here leaves the method at once.
                    dsGraph = objMyService.GetDataForContinuousChart(objDataContract);
                    // Collects the names of items without rows for one message at the end, for
                    // example "'A',  'B'".
                    if (dsGraph.Tables[0].Rows.Count <= 0)
                    {
                        bNoData = true;
                        if (strNoDataNames.ToString() == string.Empty)
                            strNoDataNames = "'" + arrDescription[iGraphLoop].ToString() + "'";
                        else
                            strNoDataNames = strNoDataNames + ",  '" + arrDescription[iGraphLoop].ToString() + "'";
                    }
                    else
                    {
                        // Merge runs before RemoveDuplicate, so the export table gets each item's
                        // rows exactly as the service returned them, duplicates included.
                        // DataTable.Merge matches columns by name and appends rows. When the
                        // tables define a primary key, rows with a matching key are merged into
                        // the existing row instead.
                        Global.dtExportData[iStart].Merge(dsGraph.Tables[0]);
                        if (DataObject.BNewChartinNewtabChecked == false)
                        {
                            // Outside new-tab mode the drill-down list is cleared before each
                            // insert, so only the last item with data stays in it.
                            DataObject.DrillDownInfoList.Clear();
                        }
                        // Insert shifts later entries up by one. Outside new-tab mode iStart is 0
                        // and the list was just cleared, so the insert always fits. In new-tab
                        // mode the list must already hold at least iStart entries, or Insert
                        // throws.
                        DataObject.DrillDownInfoList.Insert(iStart, objDataContract);
                        bHaveData = true;
                        // iMaxLicCount sets the Y step. iMaxLicForGrpWiseDetailSrvTable supplies
                        // the issued value on the group tab when there is no detail table.
                        // iMaxGrpLicCount, when it is not zero, replaces every issued value with
                        // one group-wide count. All three start at 0 for each item, and any of
                        // them not yet assigned when the block below throws keeps that 0.
                        Int64 iMaxLicCount = 0, iMaxLicForGrpWiseDetailSrvTable = 0, iMaxGrpLicCount = 0;
                        try
                        {
                            // A new service client replaces the old one for the max-licence
                            // lookups, and the next item's data request also uses this client.
                            objMyService = new SoldeVo.localhost.MyServiceClient();
                            // With the issued line hidden, the Y scale follows the highest used
                            // count instead of the issued count.
                            if (DataObject.BHideMaxLicChecked == true)
                            {
                                // With the issued line hidden, the peak used count stands in for
                                // both the scale and the group-tab issued value. Compute returns
                                // DBNull when every UsedLic is null, and Convert.ToInt64 then
                                // throws into the catch below, which leaves both counts at 0.
                                Object objAppMaxLic = dsGraph.Tables[0].Compute("max(UsedLic)", string.Empty);
                                iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt64(objAppMaxLic);
                                iMaxLicCount = Convert.ToInt64(objAppMaxLic);
                            }
                            else if (DataObject.SelectedTabName == "Group")
                            {
                                // On the group tab, the scale uses the higher of the peak used
                                // count and the issued count. The issued count comes from the
                                // detail table when the result carries one, and from a service
                                // lookup otherwise.
                                iMaxLicCount = Convert.ToInt64(dsGraph.Tables[0].Compute("max(UsedLic)", string.Empty));
                                // Get Max License For GroupWise Detail Server Table
                                if (dsGraph.Tables[1].Rows.Count > 0)
                                {
                                    // These two lines write the common group filters into the same
                                    // contract object that was inserted into DrillDownInfoList
                                    // above, so the stored drill-down contract carries them too.
                                    // For any dimension other than the matching group, the field
                                    // already holds that value from the reset at the top of the
                                    // pass.
                                    if (strAllName != "Feature Groups")
                                        objDataContract.AppGroup = strAppGroup;
                                    if (strAllName != "Server Groups")
                                        objDataContract.ServerGroup = strServGroup;
                                    iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt64(dsGraph.Tables[1].Compute("max(MaxLic)", string.Empty));
                                }
                                else
                                {
                                    string sLicName = string.Empty;
                                    bool bIsFeatureGrp = false;
                                    // With no feature name but a feature group, the lookup is by
                                    // the group name and flagged as a group.
                                    if (strAppName.Equals(string.Empty) && !strAppGroup.Equals(string.Empty))
                                    {
                                        sLicName = strAppGroup;
                                        bIsFeatureGrp = true;
                                    }
                                    else
                                        sLicName = strAppName;
                                    // The lookup uses only the common feature name or feature
                                    // group, never the current item. Every item on the group tab
                                    // without detail rows therefore gets the same issued count.
                                    // bIsFeatureGrp is true only when the group text is passed
                                    // instead of a feature name.
                                    iMaxLicForGrpWiseDetailSrvTable = objMyService.GetMaxLicForDetailedTable(sLicName, bIsFeatureGrp);
                                }
                                // The scale takes whichever count is larger. A peak of 7 used with
                                // 12 issued gives 12, which reaches the ten-or-more step branch
                                // below. 7 used with 9 issued gives 9 and a step of 1.
                                if (iMaxLicCount < iMaxLicForGrpWiseDetailSrvTable)
                                    iMaxLicCount = iMaxLicForGrpWiseDetailSrvTable;
                            }
                            else if (DataObject.SelectedTabName == "FeatureServer")
                            {
                                if (strAllName != "Feature Groups")
                                    objDataContract.AppGroup = strAppGroup;
                                // On the feature-server tab the peak MaxLic alone sets the scale,
                                // so a used count higher than every MaxLic value plays no part in
                                // it.
                                Object objAppMaxLic = dsGraph.Tables[0].Compute("max(MaxLic)", string.Empty);
                                iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt64(objAppMaxLic);
                                iMaxLicCount = Convert.ToInt64(objAppMaxLic);
                            }
                            // A group dimension in GroupName sets a group-wide issued count. When
                            // it is not zero, it replaces the per-row MaxLic in the issued line.
                            if (DataObject.GroupName.Contains("Feature Groups"))
                            {
                                // The item key is used when the multi dimension is the group
                                // itself, and the common group filter otherwise. When GroupName
                                // names both Feature Groups and Server Groups, the server-group
                                // lookup runs second and its count wins.
                                iMaxGrpLicCount = objMyService.GetAppGroupMaxLic(strAllName == "Feature Groups" ? arrAppName[iGraphLoop].ToString() : strAppGroup);
                            }
                            if (DataObject.GroupName.Contains("Server Groups"))
                            {
                                iMaxGrpLicCount = objMyService.GetServGroupMaxLic(strAllName == "Server Groups" ? arrAppName[iGraphLoop].ToString() : strServGroup);
                            }
                        }
                        catch (System.Exception objException)
                        {
                            // After logging, the item goes on with whatever counts were reached. A
                            // zero iMaxLicCount gives a Y step of 1, and a zero iMaxGrpLicCount
                            // makes the issued line fall back to each row's own MaxLic.
                            CGlobalLogging.Error("Error45", objException.Source + " " + objException.StackTrace + " " + objException.Message);
                        }
                        // Ten or more licences give about ten major Y steps, taken from the axis
                        // maximum at this point. Below ten, every whole number gets a tick.
                        if (iMaxLicCount >= 10)
                        {
                            // Every item with data overwrites the step, so the last such item
                            // decides it. Math.Round rounds halves to the even number, so an axis
                            // maximum of 25 gives a step of 2 and 35 gives 4.
                            myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                        }
                        else
                        {
                            myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                        }
                        // Each item adds four series in this order: issued line, used line, denial
                        // points, denied-user points.
                        srrLine1[iGraphLoop] = (LineSeries)myChart.Series.Add(SeriesType.Line);
                        // Both lines of each item show one legend entry each and leave
                        // InflateMargins off. The two point series added next keep the library's
                        // legend and margin defaults.
                        srrLine1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                        srrLine1[iGraphLoop].Legend.Mode = SeriesLegendMode.OneItem;
                        srrLine1[iGraphLoop].InflateMargins = false;
                        arrLine[iGraphLoop] = (LineSeries)myChart.Series.Add(SeriesType.Line);
                        arrLine[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                        arrLine[iGraphLoop].Legend.Mode = SeriesLegendMode.OneItem;
                        arrLine[iGraphLoop].InflateMargins = false;
                        // Denial points are added only for rows with a non-zero count, so the
                        // point series are sparse.
                        PointSeries objhourlyerror1 = (PointSeries)myChart.Series.Add(SeriesType.Point);
                        // The point series names add '_Denials' and '_DeniedUsers' to the item's
                        // display name, so the markers of different items stay apart in the legend
                        // even though they share colours.
                        objhourlyerror1.Name = arrDescription[iGraphLoop].ToString() + "_Denials";
                        objhourlyerror1.Size = 0.8f;
                        objhourlyerror1.DataLabels.Mode = DataLabelsMode.None;
                        objhourlyerror1.PointStyle = PointStyle.Cylinder;
                        PointSeries objhourlyerror2 = (PointSeries)myChart.Series.Add(SeriesType.Point);
                        objhourlyerror2.Name = arrDescription[iGraphLoop].ToString() + "_DeniedUsers";
                        objhourlyerror2.Size = 1.3f;
                        objhourlyerror2.DataLabels.Mode = DataLabelsMode.None;
                        objhourlyerror2.PointStyle = PointStyle.TriangleWithCallout;
                        // Denial markers get the same two colours for every item, yellow and sky
                        // blue with dark blue borders. In the combined chart only their series
                        // names tell which item a marker belongs to.
                        if (DataObject.BColorOn == true)
                        {
                            objhourlyerror1.PointBorder.Color = Color.DarkBlue;
                            objhourlyerror1.PointFillEffect.SetSolidColor(Color.Yellow);
                            objhourlyerror1.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);
                            objhourlyerror2.PointBorder.Color = Color.DarkBlue;
                            objhourlyerror2.PointFillEffect.SetSolidColor(Color.SkyBlue);
                            objhourlyerror2.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);

                        }
                        else
                        {
                            objhourlyerror1.PointBorder.Color = Color.Black;
                            objhourlyerror1.PointFillEffect.SetSolidColor(Color.Black);
                            objhourlyerror1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            objhourlyerror2.PointBorder.Color = Color.Black;
                            objhourlyerror2.PointFillEffect.SetSolidColor(Color.Black);
                            objhourlyerror2.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }

                        // Items 0 to 31 get fixed colours, and later items get random ones. Both
                        // lines of an item share one colour except at items 13 and 19.
                        if (DataObject.BColorOn == true)
                        {
                            if (iGraphLoop == 0)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Green;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Green);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Green);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Green;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Green);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Green);
                            }
                            else if (iGraphLoop == 1)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Violet;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Violet);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Violet;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Violet);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                            }
                            else if (iGraphLoop == 2)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Tomato;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Tomato);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Tomato;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Tomato);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                            }
                            else if (iGraphLoop == 3)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Teal;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Teal);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Teal;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Teal);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                            }
                            else if (iGraphLoop == 4)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.SteelBlue;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.SteelBlue;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                            }
                            else if (iGraphLoop == 5)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.SpringGreen;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.SpringGreen;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                            }
                            else if (iGraphLoop == 6)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.SlateGray;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.SlateGray);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.SlateGray;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.SlateGray);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                            }
                            else if (iGraphLoop == 7)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Sienna;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Sienna);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Sienna;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Sienna);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                            }
                            else if (iGraphLoop == 8)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.SandyBrown;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.SandyBrown;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                            }
                            else if (iGraphLoop == 9)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Purple;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Purple);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Purple;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Purple);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                            }
                            else if (iGraphLoop == 10)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Plum;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Plum);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Plum;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Plum);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                            }
                            else if (iGraphLoop == 11)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Pink;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Pink);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Pink;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Pink);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                            }
                            else if (iGraphLoop == 12)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.PeachPuff;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.PeachPuff;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                            }
                            else if (iGraphLoop == 13)
                            {
                                // Item 13 reuses item 2's Tomato for its used line and for the
                                // issued line's border. The issued line's fill and appearance fill
                                // are YellowGreen.
                                arrLine[iGraphLoop].LineBorder.Color = Color.Tomato;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Tomato);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Tomato;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                            }
                            else if (iGraphLoop == 14)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.PaleTurquoise;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.PaleTurquoise;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                            }
                            else if (iGraphLoop == 15)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.PaleGoldenrod;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.PaleGoldenrod;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                            }
                            else if (iGraphLoop == 16)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.OrangeRed;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.OrangeRed;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                            }
                            else if (iGraphLoop == 17)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Orange;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Orange);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Orange;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Orange);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                            }
                            else if (iGraphLoop == 18)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.OliveDrab;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.OliveDrab;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                            }
                            else if (iGraphLoop == 19)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.OldLace;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.OldLace);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.OldLace;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                // Item 19's issued line has an OldLace border and appearance fill
                                // but a YellowGreen line fill, while its used line is OldLace
                                // throughout.
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                            }
                            else if (iGraphLoop == 20)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Moccasin;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Moccasin);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Moccasin;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Moccasin);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                            }
                            else if (iGraphLoop == 21)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.MintCream;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.MintCream);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.MintCream;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.MintCream);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                            }
                            else if (iGraphLoop == 22)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.MidnightBlue;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.MidnightBlue;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                            }
                            else if (iGraphLoop == 23)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.MediumTurquoise;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.MediumTurquoise;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                            }
                            else if (iGraphLoop == 24)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Magenta;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Magenta);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Magenta;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Magenta);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                            }
                            else if (iGraphLoop == 25)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Lime;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Lime);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Lime;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Lime);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                            }
                            else if (iGraphLoop == 26)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Goldenrod;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Goldenrod;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                            }
                            else if (iGraphLoop == 27)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Gainsboro;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Gainsboro;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                            }
                            else if (iGraphLoop == 28)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.DarkViolet;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.DarkViolet;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                            }
                            else if (iGraphLoop == 29)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.DarkOrchid;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.DarkOrchid;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                            }
                            else if (iGraphLoop == 30)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Chocolate;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Chocolate);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Chocolate;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Chocolate);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                            }
                            else if (iGraphLoop == 31)
                            {
                                arrLine[iGraphLoop].LineBorder.Color = Color.Red;
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Red);
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                srrLine1[iGraphLoop].LineBorder.Color = Color.Red;
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Red);
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                            }
                            else
                            {
                                // Each of the six calls draws its own colour, so the border, line
                                // fill and appearance fill of one line can all differ.
                                // rand.Next(255) returns 0 to 254, so no channel ever reaches 255.
                                arrLine[iGraphLoop].LineBorder.Color = System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                arrLine[iGraphLoop].LineFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                srrLine1[iGraphLoop].LineBorder.Color = System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                            }
                        }
                        // The monochrome mode draws every series black, which leaves the legend
                        // names as the only way to tell items apart.
                        if (DataObject.BColorOn == false)
                        {
                            arrLine[iGraphLoop].LineBorder.Color = Color.Black;
                            arrLine[iGraphLoop].LineFillEffect.SetSolidColor(Color.Black);
                            arrLine[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            srrLine1[iGraphLoop].LineBorder.Color = Color.Black;
                            srrLine1[iGraphLoop].LineFillEffect.SetSolidColor(Color.Black);
                            srrLine1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                        }

                        // The first item always draws independently. The chart type decides only
                        // how later items stack on it.
                        if (iGraphLoop == 0)
                        {
                            // Only the used line of item 0 gets an explicit mode, and its issued
                            // line keeps the library default. Cases 2 and 3 style the data labels
                            // with the line colour as backplane, but the mode stays None, so no
                            // label is drawn.
                            arrLine[iGraphLoop].MultiLineMode = MultiLineMode.Independent;
                            switch (DataObject.IChaartTypeSelected)
                            {
                                case 2:
                                    arrLine[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    arrLine[iGraphLoop].DataLabels.ArrowLength = 0.0f;
                                    arrLine[iGraphLoop].DataLabels.ArrowLine.Width = 0;
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.Style = BackplaneStyle.Square;
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.FillEffect.SetSolidColor(arrLine[iGraphLoop].LineBorder.Color);
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                    arrLine[iGraphLoop].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8);

                                    srrLine1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    srrLine1[iGraphLoop].DataLabels.ArrowLength = 0.0f;
                                    srrLine1[iGraphLoop].DataLabels.ArrowLine.Width = 0;
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.Style = BackplaneStyle.Square;
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.FillEffect.SetSolidColor(srrLine1[iGraphLoop].LineBorder.Color);
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                    srrLine1[iGraphLoop].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8);
                                    break;
                                case 3:
                                    arrLine[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    arrLine[iGraphLoop].DataLabels.ArrowLength = 0.0f;
                                    arrLine[iGraphLoop].DataLabels.ArrowLine.Width = 0;
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.Style = BackplaneStyle.Square;
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.FillEffect.SetSolidColor(arrLine[iGraphLoop].LineBorder.Color);
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                    arrLine[iGraphLoop].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8);

                                    srrLine1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    srrLine1[iGraphLoop].DataLabels.ArrowLength = 0.0f;
                                    srrLine1[iGraphLoop].DataLabels.ArrowLine.Width = 0;
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.Style = BackplaneStyle.Square;
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.FillEffect.SetSolidColor(srrLine1[iGraphLoop].LineBorder.Color);
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                    srrLine1[iGraphLoop].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8);
                                    break;
                                default:
                                    arrLine[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    srrLine1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    break;
                            }
                        }
                        else
                        {
                            // Type 2 stacks each item on the ones before it. Type 3 stacks to 100%
                            // and switches the Y labels to percentages. Type 0 and the rest
                            // overlay the items.
                            switch (DataObject.IChaartTypeSelected)
                            {
                                // Each later item writes the Y format again, so the case of the
                                // last item with data decides it. With a single item, or with a
                                // type other than 0, 2 and 3, this switch never sets the format.
                                // The stacking modes are set on both lines of the item.
                                case 0:
                                    arrLine[iGraphLoop].MultiLineMode = MultiLineMode.Independent;
                                    srrLine1[iGraphLoop].MultiLineMode = MultiLineMode.Independent;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                                    break;
                                case 2:
                                    arrLine[iGraphLoop].MultiLineMode = MultiLineMode.Stacked;
                                    arrLine[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    arrLine[iGraphLoop].DataLabels.ArrowLength = 0.0f;
                                    arrLine[iGraphLoop].DataLabels.ArrowLine.Width = 0;
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.Style = BackplaneStyle.Square;
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.FillEffect.SetSolidColor(arrLine[iGraphLoop].LineBorder.Color);
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                    arrLine[iGraphLoop].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8);

                                    srrLine1[iGraphLoop].MultiLineMode = MultiLineMode.Stacked;
                                    srrLine1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    srrLine1[iGraphLoop].DataLabels.ArrowLength = 0.0f;
                                    srrLine1[iGraphLoop].DataLabels.ArrowLine.Width = 0;
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.Style = BackplaneStyle.Square;
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.FillEffect.SetSolidColor(srrLine1[iGraphLoop].LineBorder.Color);
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                    srrLine1[iGraphLoop].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8);

                                    arrLine[iGraphLoop].LineBorder.Pattern = (LinePattern)0xFFFF;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                                    break;
                                case 3:
                                    arrLine[iGraphLoop].MultiLineMode = MultiLineMode.Stacked100;
                                    arrLine[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    arrLine[iGraphLoop].DataLabels.ArrowLength = 0.0f;
                                    arrLine[iGraphLoop].DataLabels.ArrowLine.Width = 0;
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.Style = BackplaneStyle.Square;
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.FillEffect.SetSolidColor(arrLine[iGraphLoop].LineBorder.Color);
                                    arrLine[iGraphLoop].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                    arrLine[iGraphLoop].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8);

                                    srrLine1[iGraphLoop].MultiLineMode = MultiLineMode.Stacked100;
                                    srrLine1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    srrLine1[iGraphLoop].DataLabels.ArrowLength = 0.0f;
                                    srrLine1[iGraphLoop].DataLabels.ArrowLine.Width = 0;
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.Style = BackplaneStyle.Square;
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.FillEffect.SetSolidColor(srrLine1[iGraphLoop].LineBorder.Color);
                                    srrLine1[iGraphLoop].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                    srrLine1[iGraphLoop].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8);

                                    arrLine[iGraphLoop].LineBorder.Pattern = (LinePattern)0xFFFF;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percentage;
                                    break;
                                default:
                                    arrLine[iGraphLoop].MultiLineMode = MultiLineMode.Independent;
                                    arrLine[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    srrLine1[iGraphLoop].MultiLineMode = MultiLineMode.Independent;
                                    srrLine1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    break;
                            }
                        }
                        myChart.Series[0].GetDataSeries(DataSeriesMask.XValues, DataSeriesMask.TagText | DataSeriesMask.TagObject, false);
                        long m = 0;
                        DataResampler arrValues = new DataResampler();
                        DataResampler arrValues1 = new DataResampler();
                        DataResampler arrValues2 = new DataResampler();
                        m = dsGraph.Tables[0].Rows.Count;
                        bool bResampled;
                        // Above 32000 rows, the used values go through a resampler capped at 6400
                        // points (32000/5). Only in that case is m handed to the resampler.
                        if (m > 32000)
                        {
                            bResampled = true;
                        }
                        else
                        {
                            bResampled = false;
                            // At or below 32000 rows, m is rounded down to a multiple of 25600.
                            // For example, 10000 rows give ((10000/6400)/4)*6400*4 = (1/4)*25600 =
                            // 0.
                            m = ((m / (32000 / 5)) / 4) * (32000 / 5) * 4;
                        }
                        if (bResampled)
                        {
                            arrValues.Reset();
                            arrValues1.Reset();
                            arrValues2.Reset();
                            // ValuesCount receives the full row count m, which is over 32000
                            // whenever this block runs. arrValues1 and arrValues2 get the same cap
                            // and count as arrValues.
                            arrValues.MaxAllowedDataPoints = (32000 / 5);
                            arrValues.ValuesCount = Convert.ToInt32(m);
                            arrValues1.MaxAllowedDataPoints = (32000 / 5);
                            arrValues1.ValuesCount = Convert.ToInt32(m);
                            arrValues2.MaxAllowedDataPoints = (32000 / 5);
                            arrValues2.ValuesCount = Convert.ToInt32(m);
                        }
                        // Table 1 is kept aside, because the reorder below drops it from the set
                        // for a moment.
                        DataTable dtTotalDuration = dsGraph.Tables[1];
                        // Every row read below, including the row that may move the axis start,
                        // comes from the table returned by RemoveDuplicate. The export table
                        // already holds the rows as they were before it.
                        DataTable dtDummy = clsErrorLog.RemoveDuplicate(dsGraph.Tables[0]);

                        // The reorder keeps the original table order. Before it the set holds
                        // [raw, table 1]; removing and adding gives [table 1, deduplicated], and
                        // removing and adding again gives [deduplicated, table 1].
                        dsGraph.Tables.RemoveAt(0);
                        dsGraph.Tables.Add(dtDummy);

                        dsGraph.Tables.RemoveAt(0);
                        dsGraph.Tables.Add(dtTotalDuration);
                        if (dsGraph.Tables[0] != null)
                        {
                            if (dsGraph.Tables[0].Rows.Count > 0)
                            {
                                // If the data starts at or before the requested start, the axis
                                // begins at the first data point instead.
                                if (dtFromDate >= Convert.ToDateTime(dsGraph.Tables[0].Rows[0]["dtDateTime"]))
                                {
                                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(dsGraph.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                }
                            }
                        }
                        // Rows are added in table order with no sorting here, so the line follows
                        // the order of the deduplicated table.
                        for (int iRow = 0; iRow < dsGraph.Tables[0].Rows.Count; iRow++)
                        {
                            try
                            {
                                // A row that fails to convert is skipped through the empty catch.
                                // One bad cell drops the whole row from every series.
                                DateTime dtRedValue = Convert.ToDateTime(dsGraph.Tables[0].Rows[iRow]["dtDateTime"].ToString());
                                // In the resampled path only used values are collected. Issued and
                                // denial series stay empty for that item.
                                if (bResampled)
                                {
                                    arrValues.AddValueY(Convert.ToInt32(Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["UsedLic"].ToString())));
                                    // Each row adds its Y value and then its X value to the
                                    // resampler. When the UsedLic conversion fails, the argument
                                    // throws before AddValueY runs, so neither value of that row
                                    // is added and the pairs stay aligned.
                                    arrValues.AddValueX(dtRedValue.ToOADate());
                                }
                                else
                                {
                                    ((ArrayList)arrLine[iGraphLoop].Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["UsedLic"].ToString()));
                                    ((XYScatterSeries)arrLine[iGraphLoop]).XValues.Add(dtRedValue.ToOADate());
                                    // Outside the group tab, the issued line follows each row's
                                    // MaxLic unless a group-wide count was found.
                                    if (DataObject.SelectedTabName != "Group")
                                    {
                                        Int64 lMaxLic = 0;
                                        lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[0].Rows[iRow]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                        ((ArrayList)srrLine1[iGraphLoop].Values).Add(lMaxLic);
                                        ((XYScatterSeries)srrLine1[iGraphLoop]).XValues.Add(dtRedValue.ToOADate());
                                    }
                                    else if (DataObject.SelectedTabName == "Group" && dsGraph.Tables[1].Rows.Count <= 0 && iMaxLicForGrpWiseDetailSrvTable > 0)
                                    {
                                        ((ArrayList)srrLine1[iGraphLoop].Values).Add(iMaxLicForGrpWiseDetailSrvTable);
                                        ((XYScatterSeries)srrLine1[iGraphLoop]).XValues.Add(dtRedValue.ToOADate());
                                    }
                                    // DeniedUsers is read whenever the Denials column exists. If a
                                    // row's DeniedUsers value cannot be read, the exception
                                    // reaches the row catch after that row's used and issued
                                    // values, and any denial value, were already added.
                                    if (dsGraph.Tables[0].Columns.Contains("Denials"))
                                    {
                                        if (Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["Denials"].ToString()) != 0)
                                        {
                                            ((ArrayList)objhourlyerror1.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["Denials"].ToString()));
                                            ((XYScatterSeries)objhourlyerror1).XValues.Add(dtRedValue.ToOADate());
                                        }
                                        if (Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["DeniedUsers"].ToString()) != 0)
                                        {
                                            ((ArrayList)objhourlyerror2.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["DeniedUsers"].ToString()));
                                            ((XYScatterSeries)objhourlyerror2).XValues.Add(dtRedValue.ToOADate());
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // On the group tab with a detail table, every X value from the data rows
                        // gets the MaxLic of the first detail row (or the group-wide count). That
                        // draws a flat issued line.
                        if (DataObject.SelectedTabName == "Group" && dsGraph.Tables[1].Rows.Count > 0)
                        {
                            // Values and X values are added in two passes over the same data rows.
                            // Both lists therefore end with one entry per row and stay aligned by
                            // position.
                            for (int iRow = 0; iRow < dsGraph.Tables[0].Rows.Count; iRow++)
                            {
                                Int64 lMaxLic = 0;
                                lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[1].Rows[0]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                ((ArrayList)srrLine1[iGraphLoop].Values).Add(lMaxLic);
                            }
                            for (int iRow = 0; iRow < dsGraph.Tables[0].Rows.Count; iRow++)
                            {
                                ((XYScatterSeries)srrLine1[iGraphLoop]).XValues.Add(Convert.ToDateTime(dsGraph.Tables[0].Rows[iRow]["dtDateTime"].ToString()).ToOADate());
                            }
                        }

                        // Resampled points are copied into the used line after collection, Y
                        // values first and then X values.
                        if (bResampled == true)
                        {
                            int iResampleCount = arrValues.arrValuesY.Count;
                            for (int j = 0; j <= iResampleCount - 1; j++)
                                ((ArrayList)arrLine[iGraphLoop].Values).Add((arrValues.arrValuesY[j]));
                            iResampleCount = arrValues.arrValuesX.Count;
                            for (int j = 0; j <= iResampleCount - 1; j++)
                                ((XYScatterSeries)arrLine[iGraphLoop]).XValues.Add((arrValues.arrValuesX[j]));
                        }
                        // The used line shows the item's display name in the legend, and the
                        // issued line shows the same name followed by '-Issued Licenses'.
                        string strAppName1 = arrDescription[iGraphLoop].ToString();
                        arrLine[iGraphLoop].Name = strAppName1;
                        ((XYScatterSeries)arrLine[iGraphLoop]).UseXValues = true;
                        arrLine[iGraphLoop].Visible = true;
                        srrLine1[iGraphLoop].Name = strAppName1 + "-Issued Licenses";
                        ((XYScatterSeries)srrLine1[iGraphLoop]).UseXValues = true;
                        srrLine1[iGraphLoop].Visible = true;
                        // The X axis is made visible for each item with data. When no item has
                        // data, the axis keeps its default visibility.
                        myChart.Axis(StandardAxis.PrimaryX).Visible = true;
                        // Hiding the issued line also turns off its X values.
                        srrLine1[iGraphLoop].Visible = DataObject.BHideMaxLicChecked == true ? false : true;
                        ((XYScatterSeries)srrLine1[iGraphLoop]).UseXValues = DataObject.BHideMaxLicChecked == true ? false : true;
                        ((XYScatterSeries)objhourlyerror1).UseXValues = DataObject.BDenailsChecked;
                        ((XYScatterSeries)objhourlyerror2).UseXValues = DataObject.BDenailsChecked;
                        // Hidden denial series keep their collected values in the chart.
                        // BDenailsChecked only switches their X values and visibility on or off.
                        objhourlyerror1.Visible = DataObject.BDenailsChecked;
                        objhourlyerror2.Visible = DataObject.BDenailsChecked;
                    }
                }
            }
            else
            {
                // Same flow as the line branch above, with area series. Item 0 has a yellowgreen
                // fill here, not green.
                for (int iGraphLoop = 0; iGraphLoop < arrAppName.Count; iGraphLoop++)
                {
                    dsGraph = new DataSet();
                    objDataContract = new localhost.DataContractFlex();
                    objDataContract.StartTimeFrame = arrTimeFrame[0].ToString();
                    objDataContract.EndTimeFrame = arrTimeFrame[1].ToString();
                    objDataContract.AppName = strAppName;
                    objDataContract.ServerName = strServerName;
                    objDataContract.UserName = strUserName;
                    objDataContract.HostName = strHostName;
                    objDataContract.AppGroup = strAppGroup;
                    objDataContract.ServerGroup = strServGroup;
                    objDataContract.UserGroup = strUserGroup;
                    objDataContract.HostGroup = strHostGroup;
                    objDataContract.GroupName = strGroup;
                    objDataContract.SelectedTabName = DataObject.SelectedTabName;
                    objDataContract.MinDate = dtFromDate;
                    objDataContract.MaxDate = dtToDate;
                    objDataContract.Interval = DataObject.StrInterval;
                    objDataContract.SelectedTabName = DataObject.SelectedTabName;
                    if (strAllName == "Features")
                    {
                        objDataContract.AppName = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Feature Groups")
                    {
                        objDataContract.AppGroup = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Servers")
                    {
                        objDataContract.ServerName = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Server Groups")
                    {
                        objDataContract.ServerGroup = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Users")
                    {
                        objDataContract.UserName = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "User Groups")
                    {
                        objDataContract.UserGroup = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Hosts")
                    {
                        objDataContract.HostName = arrAppName[iGraphLoop].ToString();
                    }
                    else if (strAllName == "Host Groups")
                    {
                        objDataContract.HostGroup = arrAppName[iGraphLoop].ToString();
                    }
                    objDataContract.ConcurrentUsage = DataObject.BConcurrentUsage;
                    if (objDataContract.AppName == string.Empty && objDataContract.ServerName == string.Empty && objDataContract.UserName == string.Empty
                        && objDataContract.HostName == string.Empty && objDataContract.AppGroup == string.Empty && objDataContract.ServerGroup == string.Empty
                        && objDataContract.UserGroup == string.Empty && objDataContract.HostGroup == string.Empty)
                        continue;

                    // The area loop sends the same request as the line loop, so BFillEffectChecked
                    // changes only how the data is drawn, not what is fetched or exported.
                    dsGraph = objMyService.GetDataForContinuousChart(objDataContract);

                    if (dsGraph.Tables[0].Rows.Count <= 0)
                    {
                        bNoData = true;
                        if (strNoDataNames.ToString() == string.Empty)
                            strNoDataNames = "'" + arrDescription[iGraphLoop].ToString() + "'";
                        else
                            strNoDataNames = strNoDataNames + ",  '" + arrDescription[iGraphLoop].ToString() + "'";
                    }
                    else
                    {
                        Global.dtExportData[iStart].Merge(dsGraph.Tables[0]);
                        if (DataObject.BNewChartinNewtabChecked == false)
                        {
                            DataObject.DrillDownInfoList.Clear();
                        }
                        DataObject.DrillDownInfoList.Insert(iStart, objDataContract);
                        bHaveData = true;
                        Int64 iMaxLicCount = 0, iMaxLicForGrpWiseDetailSrvTable = 0, iMaxGrpLicCount = 0;
                        try
                        {
                            objMyService = new SoldeVo.localhost.MyServiceClient();
                            if (DataObject.BHideMaxLicChecked == true)
                            {
                                Object objMaxLic = dsGraph.Tables[0].Compute("max(UsedLic)", string.Empty);
                                // Here the value goes through Convert.ToInt32 before it is stored
                                // in an Int64. A count above int.MaxValue therefore throws into
                                // the catch, where the line branch converts straight to Int64.
                                iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt32(objMaxLic);
                                iMaxLicCount = Convert.ToInt64(objMaxLic);
                            }
                            else if (DataObject.SelectedTabName == "Group")
                            {
                                iMaxLicCount = Convert.ToInt64(dsGraph.Tables[0].Compute("max(UsedLic)", string.Empty));
                                // Get Max License For GroupWise Detail Server Table
                                if (dsGraph.Tables[1].Rows.Count > 0)
                                {
                                    if (strAllName != "Feature Groups")
                                        objDataContract.AppGroup = strAppGroup;
                                    if (strAllName != "Server Groups")
                                        objDataContract.ServerGroup = strServGroup;
                                    iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt32(dsGraph.Tables[1].Compute("max(MaxLic)", string.Empty));
                                }
                                else
                                {
                                    string sLicName = string.Empty;
                                    bool bIsFeatureGrp = false;
                                    if (strAppName.Equals(string.Empty) && !strAppGroup.Equals(string.Empty))
                                    {
                                        sLicName = strAppGroup;
                                        bIsFeatureGrp = true;
                                    }
                                    else
                                        sLicName = strAppName;
                                    iMaxLicForGrpWiseDetailSrvTable = objMyService.GetMaxLicForDetailedTable(sLicName, bIsFeatureGrp);
                                }
                                if (iMaxLicCount < iMaxLicForGrpWiseDetailSrvTable)
                                    iMaxLicCount = iMaxLicForGrpWiseDetailSrvTable;
                            }
                            else if (DataObject.SelectedTabName == "FeatureServer")
                            {
                                if (strAllName != "Feature Groups")
                                    objDataContract.AppGroup = strAppGroup;
                                Object objMaxLic = dsGraph.Tables[0].Compute("max(MaxLic)", string.Empty);
                                iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt64(objMaxLic);
                                iMaxLicCount = Convert.ToInt64(objMaxLic);
                            }
                            if (DataObject.GroupName.Contains("Feature Groups"))
                            {
                                iMaxGrpLicCount = objMyService.GetAppGroupMaxLic(strAllName == "Feature Groups" ? arrAppName[iGraphLoop].ToString() : strAppGroup);
                            }
                            if (DataObject.GroupName.Contains("Server Groups"))
                            {
                                iMaxGrpLicCount = objMyService.GetServGroupMaxLic(strAllName == "Server Groups" ? arrAppName[iGraphLoop].ToString() : strServGroup);
                            }
                        }
                        catch (System.Exception objException)
                        {
                            CGlobalLogging.Error("Error46", objException.Source + " " + objException.StackTrace + " " + objException.Message);
                        }
                        if (iMaxLicCount >= 10)
                        {
                            myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                        }
                        else
                        {
                            myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                        }

                        // Each item adds its series in the same order as in the line branch:
                        // issued area, used area, then the denial and denied-user points.
                        airArea1[iGraphLoop] = (AreaSeries)myChart.Series.Add(SeriesType.Area);
                        airArea1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                        airArea1[iGraphLoop].Legend.Mode = SeriesLegendMode.OneItem;
                        airArea1[iGraphLoop].InflateMargins = false;
                        arrArea[iGraphLoop] = (AreaSeries)myChart.Series.Add(SeriesType.Area);
                        arrArea[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                        arrArea[iGraphLoop].Legend.Mode = SeriesLegendMode.OneItem;
                        arrArea[iGraphLoop].InflateMargins = false;
                        PointSeries objhourlyerror1 = (PointSeries)myChart.Series.Add(SeriesType.Point);
                        objhourlyerror1.Name = arrDescription[iGraphLoop].ToString() + "_Denials";
                        objhourlyerror1.Size = 0.8f;
                        objhourlyerror1.DataLabels.Mode = DataLabelsMode.None;
                        objhourlyerror1.PointStyle = PointStyle.Cylinder;
                        PointSeries objhourlyerror2 = (PointSeries)myChart.Series.Add(SeriesType.Point);
                        objhourlyerror2.Name = arrDescription[iGraphLoop].ToString() + "_DeniedUsers";
                        objhourlyerror2.Size = 1.3f;
                        objhourlyerror2.DataLabels.Mode = DataLabelsMode.None;
                        objhourlyerror2.PointStyle = PointStyle.TriangleWithCallout;
                        if (DataObject.BColorOn == true)
                        {
                            objhourlyerror1.PointBorder.Color = Color.DarkBlue;
                            objhourlyerror1.PointFillEffect.SetSolidColor(Color.Yellow);
                            objhourlyerror1.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);
                            objhourlyerror2.PointBorder.Color = Color.DarkBlue;
                            objhourlyerror2.PointFillEffect.SetSolidColor(Color.SkyBlue);
                            objhourlyerror2.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
                        }
                        else
                        {
                            objhourlyerror1.PointBorder.Color = Color.Black;
                            objhourlyerror1.PointFillEffect.SetSolidColor(Color.Black);
                            objhourlyerror1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            objhourlyerror2.PointBorder.Color = Color.Black;
                            objhourlyerror2.PointFillEffect.SetSolidColor(Color.Black);
                            objhourlyerror2.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        }



                        if (DataObject.BColorOn == true)
                        {
                            if (iGraphLoop == 0)
                            {
                                // In the area branch every border is black, and only the fill and
                                // appearance colours change from item to item.
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.YellowGreen;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.YellowGreen;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                            }
                            else if (iGraphLoop == 1)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Violet;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Violet;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                            }
                            else if (iGraphLoop == 2)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Tomato;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Tomato;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                            }
                            else if (iGraphLoop == 3)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Teal;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Teal;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                            }
                            else if (iGraphLoop == 4)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.SteelBlue;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.SteelBlue;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                            }
                            else if (iGraphLoop == 5)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.SpringGreen;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.SpringGreen;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                            }
                            else if (iGraphLoop == 6)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.SlateGray;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.SlateGray;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                            }
                            else if (iGraphLoop == 7)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Sienna;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Sienna;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                            }
                            else if (iGraphLoop == 8)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.SandyBrown;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.SandyBrown;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                            }
                            else if (iGraphLoop == 9)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Purple;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Purple;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                            }
                            else if (iGraphLoop == 10)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Plum;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Plum;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                            }
                            else if (iGraphLoop == 11)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Pink;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Pink;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                            }
                            else if (iGraphLoop == 12)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.PeachPuff;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.PeachPuff;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                            }
                            else if (iGraphLoop == 13)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Tomato;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Tomato;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                            }
                            else if (iGraphLoop == 14)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.PaleTurquoise;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.PaleTurquoise;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                            }
                            else if (iGraphLoop == 15)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.PaleGoldenrod;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.PaleGoldenrod;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                            }
                            else if (iGraphLoop == 16)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.OrangeRed;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.OrangeRed;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                            }
                            else if (iGraphLoop == 17)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Orange;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Orange;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                            }
                            else if (iGraphLoop == 18)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.OliveDrab;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.OliveDrab;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                            }
                            else if (iGraphLoop == 19)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.OldLace;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.OldLace;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                            }
                            else if (iGraphLoop == 20)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Moccasin;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Moccasin;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                            }
                            else if (iGraphLoop == 21)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.MintCream;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.MintCream;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                            }
                            else if (iGraphLoop == 22)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.MidnightBlue;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.MidnightBlue;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                            }
                            else if (iGraphLoop == 23)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.MediumTurquoise;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.MediumTurquoise;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                            }
                            else if (iGraphLoop == 24)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Magenta;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Magenta;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                            }
                            else if (iGraphLoop == 25)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Lime;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Lime;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                            }
                            else if (iGraphLoop == 26)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Goldenrod;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Goldenrod;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                            }
                            else if (iGraphLoop == 27)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Gainsboro;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Gainsboro;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                            }
                            else if (iGraphLoop == 28)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.DarkViolet;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.DarkViolet;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                            }
                            else if (iGraphLoop == 29)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.DarkOrchid;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.DarkOrchid;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                            }
                            else if (iGraphLoop == 30)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Chocolate;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Chocolate;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                            }
                            else if (iGraphLoop == 31)
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                airArea1[iGraphLoop].AreaFillEffect.Color = Color.Red;
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = Color.Red;
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                            }
                            else
                            {
                                airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                                // The borders stay black, while four separate random draws colour
                                // the two area fills and the two appearance fills. An item's
                                // appearance colour can therefore differ from its fill.
                                airArea1[iGraphLoop].AreaFillEffect.Color = System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                                arrArea[iGraphLoop].AreaFillEffect.Color = System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                            }

                        }
                        if (DataObject.BColorOn == false)
                        {
                            airArea1[iGraphLoop].AreaBorder.Color = Color.Black;
                            arrArea[iGraphLoop].AreaBorder.Color = Color.Black;
                            airArea1[iGraphLoop].AreaFillEffect.Color = Color.Black;
                            arrArea[iGraphLoop].AreaFillEffect.Color = Color.Black;
                            airArea1[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
                            arrArea[iGraphLoop].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
                        }

                        if (iGraphLoop == 0)
                        {
                            // As with lines, the first area is independent. Later areas stack or
                            // overlay according to the chart type.
                            arrArea[iGraphLoop].MultiAreaMode = MultiAreaMode.Independent;
                            // Unlike the line branch, cases 2 and 3 here only switch data labels
                            // off for item 0 and style nothing else, so all three cases act the
                            // same.
                            switch (DataObject.IChaartTypeSelected)
                            {
                                case 2:
                                    airArea1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    arrArea[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    break;
                                case 3:
                                    airArea1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    arrArea[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    break;
                                default:
                                    airArea1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    arrArea[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    break;
                            }
                        }
                        else
                        {
                            switch (DataObject.IChaartTypeSelected)
                            {
                                case 0:
                                    // Later items set the same mode on both their issued area and
                                    // their used area.
                                    airArea1[iGraphLoop].MultiAreaMode = MultiAreaMode.Independent;
                                    arrArea[iGraphLoop].MultiAreaMode = MultiAreaMode.Independent;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                                    break;
                                case 2:
                                    airArea1[iGraphLoop].MultiAreaMode = MultiAreaMode.Stacked;
                                    arrArea[iGraphLoop].MultiAreaMode = MultiAreaMode.Stacked;
                                    arrArea[iGraphLoop].AreaBorder.Pattern = (LinePattern)0xFFFF;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                                    break;
                                case 3:
                                    airArea1[iGraphLoop].MultiAreaMode = MultiAreaMode.Stacked100;
                                    arrArea[iGraphLoop].MultiAreaMode = MultiAreaMode.Stacked100;
                                    arrArea[iGraphLoop].AreaBorder.Pattern = (LinePattern)0xFFFF;
                                    myChart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Percentage;
                                    break;
                                default:
                                    airArea1[iGraphLoop].MultiAreaMode = MultiAreaMode.Independent;
                                    airArea1[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    arrArea[iGraphLoop].MultiAreaMode = MultiAreaMode.Independent;
                                    arrArea[iGraphLoop].DataLabels.Mode = DataLabelsMode.None;
                                    break;
                            }
                        }
                        myChart.Series[0].GetDataSeries(DataSeriesMask.XValues, DataSeriesMask.TagText | DataSeriesMask.TagObject, false);
                        DataResampler arrValues = new DataResampler();
                        DataResampler arrValues1 = new DataResampler();
                        DataResampler arrValues2 = new DataResampler();
                        long m = 0;
                        bool bResampled;
                        m = dsGraph.Tables[0].Rows.Count;
                        if (m > 32000)
                        {
                            bResampled = true;
                        }
                        else
                        {
                            bResampled = false;
                            m = ((m / (32000 / 5)) / 4) * (32000 / 5) * 4;
                        }
                        if (bResampled)
                        {
                            arrValues.Reset();
                            arrValues1.Reset();
                            arrValues2.Reset();
                            arrValues.MaxAllowedDataPoints = ((32000 / 5));
                            arrValues.ValuesCount = Convert.ToInt32(m);
                            arrValues1.MaxAllowedDataPoints = ((32000 / 5));
                            arrValues1.ValuesCount = Convert.ToInt32(m);
                            arrValues2.MaxAllowedDataPoints = ((32000 / 5));
                            arrValues2.ValuesCount = Convert.ToInt32(m);
                        }
                        DataTable dtTotalDuration = dsGraph.Tables[1];
                        DataTable dtDummy = clsErrorLog.RemoveDuplicate(dsGraph.Tables[0]);

                        dsGraph.Tables.RemoveAt(0);
                        dsGraph.Tables.Add(dtDummy);

                        dsGraph.Tables.RemoveAt(0);
                        dsGraph.Tables.Add(dtTotalDuration);
                        if (dsGraph.Tables[0] != null)
                        {
                            if (dsGraph.Tables[0].Rows.Count > 0)
                            {
                                if (dtFromDate >= Convert.ToDateTime(dsGraph.Tables[0].Rows[0]["dtDateTime"]))
                                {
                                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(dsGraph.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                }
                            }
                        }
                        for (int iRow = 0; iRow < dsGraph.Tables[0].Rows.Count; iRow++)
                        {
                            try
                            {
                                DateTime dtRedValue = Convert.ToDateTime(dsGraph.Tables[0].Rows[iRow]["dtDateTime"].ToString());
                                if (bResampled)
                                {
                                    arrValues.AddValueY(Convert.ToInt32(Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["UsedLic"].ToString())));
                                    arrValues.AddValueX(dtRedValue.ToOADate());
                                }
                                else
                                {
                                    ((ArrayList)arrArea[iGraphLoop].Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["UsedLic"].ToString()));
                                    ((XYScatterSeries)arrArea[iGraphLoop]).XValues.Add(dtRedValue.ToOADate());
                                    if (DataObject.SelectedTabName != "Group")
                                    {
                                        Int64 lMaxLic = 0;
                                        lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[0].Rows[iRow]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                        ((ArrayList)airArea1[iGraphLoop].Values).Add(lMaxLic);
                                        ((XYScatterSeries)airArea1[iGraphLoop]).XValues.Add(dtRedValue.ToOADate());
                                    }
                                    else if (DataObject.SelectedTabName == "Group" && dsGraph.Tables[1].Rows.Count <= 0 && iMaxLicForGrpWiseDetailSrvTable > 0)
                                    {
                                        ((ArrayList)airArea1[iGraphLoop].Values).Add(iMaxLicForGrpWiseDetailSrvTable);
                                        ((XYScatterSeries)airArea1[iGraphLoop]).XValues.Add(dtRedValue.ToOADate());
                                    }
                                    if (dsGraph.Tables[0].Columns.Contains("Denials"))
                                    {
                                        if (Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["Denials"].ToString()) != 0)
                                        {
                                            ((ArrayList)objhourlyerror1.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["Denials"].ToString()));
                                            ((XYScatterSeries)objhourlyerror1).XValues.Add(dtRedValue.ToOADate());
                                        }
                                        if (Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["DeniedUsers"].ToString()) != 0)
                                        {
                                            ((ArrayList)objhourlyerror2.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[iRow]["DeniedUsers"].ToString()));
                                            ((XYScatterSeries)objhourlyerror2).XValues.Add(dtRedValue.ToOADate());
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Here each issued value and its X value are added together in one pass,
                        // where the line branch uses two passes. Both give one flat value per data
                        // row.
                        if (DataObject.SelectedTabName == "Group" && dsGraph.Tables[1].Rows.Count > 0)
                        {
                            for (int iRow = 0; iRow < dsGraph.Tables[0].Rows.Count; iRow++)
                            {
                                Int64 lMaxLic = 0;
                                lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[1].Rows[0]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                ((ArrayList)airArea1[iGraphLoop].Values).Add(lMaxLic);
                                ((XYScatterSeries)airArea1[iGraphLoop]).XValues.Add(Convert.ToDateTime(dsGraph.Tables[0].Rows[iRow]["dtDateTime"].ToString()).ToOADate());
                            }
                        }

                        if (bResampled == true)
                        {
                            int iResampleCount = arrValues.arrValuesY.Count;
                            for (int j = 0; j <= iResampleCount - 1; j++)
                                ((ArrayList)arrArea[iGraphLoop].Values).Add((arrValues.arrValuesY[j]));
                            iResampleCount = arrValues.arrValuesX.Count;
                            for (int j = 0; j <= iResampleCount - 1; j++)
                                ((XYScatterSeries)arrArea[iGraphLoop]).XValues.Add((arrValues.arrValuesX[j]));
                        }
                        string strAppName1 = arrDescription[iGraphLoop].ToString();
                        arrArea[iGraphLoop].Name = strAppName1;
                        ((XYScatterSeries)arrArea[iGraphLoop]).UseXValues = true;
                        arrArea[iGraphLoop].Visible = true;

                        airArea1[iGraphLoop].Name = strAppName1 + "-Issued Licenses";
                        ((XYScatterSeries)airArea1[iGraphLoop]).UseXValues = true;
                        airArea1[iGraphLoop].Visible = true;
                        myChart.Axis(StandardAxis.PrimaryX).Visible = true;
                        airArea1[iGraphLoop].Visible = DataObject.BHideMaxLicChecked == true ? false : true;
                        ((XYScatterSeries)airArea1[iGraphLoop]).UseXValues = DataObject.BHideMaxLicChecked == true ? false : true;
                        ((XYScatterSeries)objhourlyerror1).UseXValues = DataObject.BDenailsChecked;
                        ((XYScatterSeries)objhourlyerror2).UseXValues = DataObject.BDenailsChecked;
                        objhourlyerror1.Visible = DataObject.BDenailsChecked;
                        objhourlyerror2.Visible = DataObject.BDenailsChecked;
                    }
                }
            }
            Legend Lengend;
            // The legend and colour settings apply only when at least one item returned data. An
            // all-empty chart keeps the defaults.
            if (bHaveData)
            {
                // Legends[0] is the control's first legend. Its margins put it at 98 across and 15
                // down, to the right of the plot area set by the margins rectangle earlier.
                Lengend = arrChartControl[iStart].Legends[0];
                Lengend.Data.TextProps.TextType = TextType.Advanced;
                Lengend.HorizontalMargin = 98;
                Lengend.VerticalMargin = 15;

                RegistryKey keXColor = null;
                RegistryKey keyYColor = null;
                keXColor = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                keyYColor = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");

                if (keXColor != null)
                {
                    int iTitlecolor = Convert.ToInt32(keXColor.GetValue("iTitleColor"));
                    if (iTitlecolor != 0)
                        objChartLabel1.TextProps.FillEffect.Color = Color.FromArgb(iTitlecolor);
                    else
                        objChartLabel1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }
                else
                    objChartLabel1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                if (keyYColor != null)
                {
                    // A missing iAxisColor value reads as 0 and takes the black branch, the same
                    // as a stored 0.
                    if (Convert.ToInt32(keyYColor.GetValue("iAxisColor")) != 0)
                    {
                        // One stored axis colour tints six targets: both axis captions, the
                        // created-on label, the labels of both axes, and the legend text.
                        objDateTime.TextProps.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        objNoofLicense.TextProps.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        objTimedate.TextProps.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        Lengend.Data.TextProps.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                    }
                    else
                    {
                        objDateTime.TextProps.FillEffect.Color = Color.Black;
                        objNoofLicense.TextProps.FillEffect.Color = Color.Black;
                        objTimedate.TextProps.FillEffect.Color = Color.Black;
                        myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        Lengend.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                }
                else
                {
                    objDateTime.TextProps.FillEffect.Color = Color.Black;
                    objNoofLicense.TextProps.FillEffect.Color = Color.Black;
                    objTimedate.TextProps.FillEffect.Color = Color.Black;
                    myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    Lengend.Data.TextProps.FillEffect.Color = Color.Black;
                }
                // This method only ever sets BSuccess to true, never false. A true left by an
                // earlier call stays true even when this run draws nothing.
                DataObject.BSuccess = true;
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
            }
            // Common user settings are applied last, so they override the formatting set above.
            if (arrChartControl[iStart] != null)
            {
                // The chart returned by ApplySeeting replaces the one in Charts[0], so the
                // settings made above last only as far as ApplySeeting keeps them.
                arrChartControl[iStart].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, arrChartControl[iStart].Charts[0]);
            }
            if (objSchedule != null)
            {
                // A scheduled run saves the combined chart now, under objSchedule.ImageName,
                // before any per-item chart is built.
                new CommonMethosService().SaveImage(arrChartControl[iStart], DataObject, objSchedule);
            }
            // The no-data message is shown only for interactive runs, not automatic ones.
            if (!Global.bAutoChart)
            {
                // This message is gated by Global.bAutoChart, while the no-data message after the
                // per-item loop is gated by objSchedule. The two tests can therefore give
                // different answers in the same run.
                if (bNoData == true)
                {
                    MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, "There is no data available based on these  " + strNoDataNames.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, false);
                }
            }

            #region For Multiple Charts
            // Second phase: the same filters are read again for the per-item charts, starting from
            // cleared titles.
            strAppName = string.Empty; strServerName = string.Empty;
            strUserName = string.Empty; strHostName = string.Empty; strAppGroup = string.Empty; strServGroup = string.Empty;
            strUserGroup = string.Empty; strHostGroup = string.Empty; strAllName = string.Empty;
            strAppDesc = string.Empty; strServerDesc = string.Empty;
            strDescription = string.Empty; strSubDescription = string.Empty; strAveLine = string.Empty;
            // New empty lists come first, so a MultipleInOne value that matches no branch again
            // leaves zero per-item passes.
            arrAppName = new ArrayList();
            arrDescription = new ArrayList();
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                strAppName = DataObject.AppName;
                strServerName = DataObject.ServerName;
                strAppGroup = DataObject.FSFeatureGroupList;
                strServGroup = DataObject.FSServerGroupList;
                strAppDesc = DataObject.AppNameDesc;
                strServerDesc = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
                strAppName = DataObject.FeatureNameGroup;
                strServerName = DataObject.ServerNameGroup;
                strUserName = DataObject.UserName;
                strHostName = DataObject.HostName;
                strAppGroup = DataObject.AppGroup;
                strServGroup = DataObject.ServerGroup;
                strUserGroup = DataObject.UserGroup;
                strHostGroup = DataObject.HostGroup;
                strAppDesc = DataObject.FeatureNameDescGroup;
                strServerDesc = DataObject.ServerNameDescGroup;
            }
            dtFromDate = DataObject.FromDate;
            dtToDate = DataObject.ToDate;
            strGroup = DataObject.GroupName;

            // This check repeats the earlier one. If it fails, the combined chart is cleared and
            // the array is returned without per-item charts.
            if (!strGroup.Contains(DataObject.MultipleInOne))
            {
                arrChartControl[iStart].Clear();
                if (objSchedule == null)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                }
                // This return hands back the full array with a blank combined slot and no per-item
                // charts. BReturn stays false on this path.
                return arrChartControl;
            }
            if (DataObject.MultipleInOne == "Features")
            {
                arrAppName = DataObject.AppNameList;
                arrDescription = DataObject.AppNameDescList;
                strAllName = "Features";
                // The per-item title starts with the dimension label, for example "Features: ",
                // and the item name is appended for each chart.
                strDescription = "Features: ";
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                arrAppName = DataObject.ServerNameList;
                arrDescription = DataObject.ServerNameDescList;
                strAllName = "Servers";
                strDescription = "Servers: ";
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                arrAppName = DataObject.ArlUsers;
                arrDescription = DataObject.ArlUsers;
                strAllName = "Users";
                strDescription = "Users: ";
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                arrAppName = DataObject.ArlHosts;
                arrDescription = DataObject.ArlHosts;
                strAllName = "Hosts";
                strDescription = "Hosts: ";
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                arrAppName = DataObject.AppGroupList;
                arrDescription = DataObject.AppGroupList;
                strAllName = "Feature Groups";
                strDescription = "Feature Groups: ";
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                arrAppName = DataObject.ServerGroupList;
                arrDescription = DataObject.ServerGroupList;
                strAllName = "Server Groups";
                strDescription = "Server Groups: ";
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                arrAppName = DataObject.UserGroupList;
                arrDescription = DataObject.UserGroupList;
                strAllName = "User Groups";
                strDescription = "User Groups: ";
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                arrAppName = DataObject.HostGroupList;
                arrDescription = DataObject.HostGroupList;
                strAllName = "Host Groups";
                strDescription = "Host Groups: ";
            }
            try
            {
                intIndex = 0;
                // The first level is only scanned for its dash here and is not turned into text,
                // because the per-item title starts with the dimension label and the item name.
                // Without a dash the scan runs past the end into the empty catch, and both the sub
                // description and the last level stay empty.
                for (i = 0; strGroup[i].ToString() != "-"; i++)
                {
                    intIndex++;
                }

                intIndex += 2;
                strdes = strGroup.Substring(intIndex, strGroup.Length - intIndex);
                if (strdes.Contains("-"))
                {
                    intIndex = 0;
                    for (i = 0; strdes[i].ToString() != "-"; i++)
                    {
                        intIndex++;
                    }
                    // The middle level is added only when it is a server dimension and differs
                    // from the multi dimension. User and host multi dimensions never get a server
                    // sub description here.
                    if (strdes.Substring(0, intIndex) + ": " != strDescription && strDescription != "Users: " && strDescription != "Hosts: " && strDescription != "User Groups: " && strDescription != "Host Groups: " && strdes.Substring(0, intIndex) == "Servers ")
                    {
                        if (strServerDesc.IndexOf(",") == -1)
                            strSubDescription = " - Server: " + strServerDesc;
                        else
                            strSubDescription = " - Servers: " + strServerDesc;
                    }
                    else if (strdes.Substring(0, intIndex) + ": " != strDescription && strDescription != "Users: " && strDescription != "Hosts: " && strDescription != "User Groups: " && strDescription != "Host Groups: " && strdes.Substring(0, intIndex) == "Server Groups ")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            strSubDescription = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    strdes = strdes.Substring(intIndex, strdes.Length - intIndex);
                    // Comparing with the dimension label keeps a level that is already the multi
                    // dimension from appearing twice in the title.
                    if (strdes + ": " != "- " + strDescription && strdes == "- Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            strAveLine = " - User: " + DataObject.UserNameTitle;
                        else
                            strAveLine = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (strdes + ": " != "- " + strDescription && strdes == "- Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            strAveLine = " - Host: " + DataObject.HostNameTitle;
                        else
                            strAveLine = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (strdes + ": " != "- " + strDescription && strdes == "- User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            strAveLine = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            strAveLine = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (strdes + ": " != "- " + strDescription && strdes == "- Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            strAveLine = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            strAveLine = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
                else
                {
                    // In the two-level case, a second level that equals the multi dimension is
                    // skipped. For 'Servers - Features' looped over Features, strdes + ": " equals
                    // 'Features: ', so no second feature label is added.
                    if (strdes + ": " != strDescription && strdes == "Features")
                    {
                        if (strAppDesc.IndexOf(",") == -1)
                            strSubDescription = " - Feature: " + strAppDesc;
                        else
                            strSubDescription = " - Features: " + strAppDesc;
                    }
                    else if (strdes + ": " != strDescription && strdes == "Servers")
                    {
                        if (strServerDesc.IndexOf(",") == -1)
                            strSubDescription = " - Server: " + strServerDesc;
                        else
                            strSubDescription = " - Servers: " + strServerDesc;
                    }
                    else if (strdes + ": " != strDescription && strdes == "Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            strSubDescription = " - User: " + DataObject.UserNameTitle;
                        else
                            strSubDescription = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (strdes + ": " != strDescription && strdes == "Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            strSubDescription = " - Host: " + DataObject.HostNameTitle;
                        else
                            strSubDescription = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (strdes + ": " != strDescription && strdes == "Server Groups")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            strSubDescription = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (strdes + ": " != strDescription && strdes == "User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            strSubDescription = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (strdes + ": " != strDescription && strdes == "Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            strSubDescription = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            strSubDescription = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }

            }
            catch
            {
            }

            // Resets the no-data state, so the message at the end lists only items missing in the
            // per-item charts.
            bNoData = false; strNoDataNames = string.Empty; DataObject.BReturn = false;
            // The whole-year warning is asked again. Declining here drops the combined chart
            // already built, because a fresh empty array is returned.
            if (objSchedule == null && !DataObject.BMoreThanTenThousand)
            {
                DialogResult dlgRes = DialogResult.No;
                bool bShowDataResMsg = true;
                bool bWholeYear = DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year";

                if (DataObject.StrInterval == "60" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else if (DataObject.StrInterval == "30" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else if (DataObject.StrInterval == "20" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else if (DataObject.StrInterval == "10" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else if (DataObject.StrInterval == "6" && bWholeYear)
                    dlgRes = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                else
                    bShowDataResMsg = false;
                if (bShowDataResMsg)
                {
                    if (dlgRes == DialogResult.Yes)
                        Cursor.Current = Cursors.WaitCursor;
                    else
                    {
                        DataObject.BReturn = true;
                        return new ChartControl[1001];
                    }
                }
            }
            // ilDays is computed again from the same two dates and picks the tick step of every
            // per-item chart through the range table inside the loop.
            ilDays = dtToDate.Subtract(dtFromDate).Days + 1;

            keymyKeyBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            keymyKeyEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            keVerticalBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            keyVerticalEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            // These three label objects are shared by every per-item chart in the loop. Each pass
            // rewrites the same objects.
            objDateTime = new ChartLabel();
            objNoofLicense = new ChartLabel();
            objTimedate = new ChartLabel();

            dsGraph = null;
            if (objSchedule != null)
            {
                if (objSchedule.ImageName.Trim().Equals(string.Empty))
                {
                    objSchedule.ImageName = "Continuous Multiple Chart";
                }

            }
            // Per-item charts use slots ITab, ITab+1, and so on, while iTab runs from ITab-1. With
            // ITab 3 and 5 items, iTab runs from 2 to 6 and iTemp is 7.
            int iIndex = DataObject.ITab;//chart control array index

            int iTab = DataObject.ITab - 1;

            int iTemp = (arrAppName.Count + iTab);

            // iFirstChartIndex keeps the first per-item slot, ITab, for the settings pass after
            // the loop, because iIndex has moved on by then.
            int iFirstChartIndex = iIndex;

            // iTemp over 1000 would run past the 1001-slot array, so the run stops after clearing
            // the combined chart.
            if (iTemp > 1000)
            {
                arrChartControl[iStart].Clear();
                if (objSchedule == null)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                }
                // This exit also clears the combined chart and leaves BReturn false, and no
                // per-item chart is built.
                return arrChartControl;
            }
            else if (iTemp > 10 && Global.bAutoChart == false)
            {
                // Interactive runs ask before creating more than 10 tabs. "No" returns with only
                // the combined chart.
                if (DevComponents.DotNetBar.MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, iTemp.ToString() + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, false) == System.Windows.Forms.DialogResult.No)
                {
                    // Declining returns the array with only the combined chart built, and skips
                    // the no-data message and the settings pass at the end.
                    return arrChartControl;
                }
            }
            Int64 iDummy = 0;
            // iDummy indexes the item lists and iIndex the chart slot. They drift apart when items
            // are skipped.
            for (; iTab < iTemp; iTab++, iIndex++, iDummy++)
            {
                // Only the time-frame text is set at this point. The filter fields are filled
                // inside the line or area branch, after the series have been added to the new
                // chart.
                objDataContract = new localhost.DataContractFlex();
                objDataContract.StartTimeFrame = arrTimeFrame[0].ToString();
                objDataContract.EndTimeFrame = arrTimeFrame[1].ToString();
                // A new control fills slot iIndex on every pass, even a pass that is skipped
                // later. The next pass reuses that slot and overwrites the control. When the last
                // item is skipped, its empty control stays in the slot and gets the common
                // settings after the loop.
                arrChartControl[iIndex] = new ChartControl();
                // With Dock set to Fill, this fixed size lasts only until the control is placed in
                // a tab panel, which then sizes it to the panel.
                arrChartControl[iIndex].Size = new Size(980, 304);
                arrChartControl[iIndex].Dock = DockStyle.Fill;
                arrChartControl[iIndex].Settings.RenderDevice = RenderDevice.Image;
                myChart = arrChartControl[iIndex].Charts[0];

                myChart.Margins = new RectangleF(15, 12, 70, 70);
                myChart.MarginMode = MarginMode.MarginsRectangle;
                myChart.Axis(StandardAxis.Depth).Visible = false;
                myChart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = System.Drawing.Color.WhiteSmoke;
                myChart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = System.Drawing.Color.WhiteSmoke;
                myChart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = (LinePattern)0xFF00;
                myChart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Right, true);
                myChart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = (LinePattern)0xFF00;
                myChart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.DateTimeScaleManual;
                // Per-item ticks are shorter than in the combined chart: the outer tick is 1
                // against 1.5, and the minor tick is 0.5 against 1.
                myChart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1f;
                myChart.Axis(StandardAxis.PrimaryX).MinorTickLength = 0.5f;
                // The Y axis always starts at zero, so small counts are not stretched to fill the
                // chart height.
                myChart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                myChart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0d;
                if (DataObject.StrInterval.Equals("1 day") || DataObject.StrInterval.Equals("1 week") || DataObject.StrInterval.Equals("1 month") || DataObject.StrInterval.Equals("1 year"))
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 0;
                else
                {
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
                    }
                }
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (double)dtFromDate.ToOADate();
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = (double)dtToDate.ToOADate();
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Custom;
                // The same 3-day-3-hour step is first set as a default, and the range table below
                // replaces it.
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                   TimeSpan.Parse(new TimeSpan(3, 3, 0, 0).ToString());
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = (double)dtFromDate.ToOADate();
                myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = (double)dtToDate.ToOADate();
                myChart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                myChart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
                myChart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
                myChart.Axis(StandardAxis.PrimaryX).Text.Font = new System.Drawing.Font("Arial", 10);
                myChart.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.Advanced;
                myChart.Axis(StandardAxis.PrimaryY).Text.Font = new System.Drawing.Font("Arial", 10);
                myChart.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.Advanced;
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.CustomDateTime;
                culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                strHorizontalFormat = culture.DateTimeFormat.ShortDatePattern;
                strLabelFormat = culture.DateTimeFormat.ShortTimePattern;
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strHorizontalFormat;
                arrChartControl[iIndex].Background.FillEffect.SetGradient(GradientStyle.VertLeft, GradientVariant.Variant2, Color.White, Color.White);
                myChart.Wall(ChartWallType.Right).FillEffect.SetGradient(GradientStyle.Rectangle, GradientVariant.Variant0Color0, Color.White, Color.White);
                myChart.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Rectangle, GradientVariant.Variant0Color0, Color.White, Color.White);
                myChart.Wall(ChartWallType.Floor).FillEffect.SetGradient(GradientStyle.Rectangle, GradientVariant.Variant0Color0, Color.White, Color.White);

                if (keymyKeyBegin != null)
                {
                    int iChartBegin = Convert.ToInt32(keymyKeyBegin.GetValue("iChartBegin"));
                    if (iChartBegin != 0)
                    {
                        Color Surrbegin = Color.FromArgb(iChartBegin);
                        myChart.Wall(ChartWallType.Right).FillEffect.BeginColor = Surrbegin;
                        myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = Surrbegin;
                        myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Surrbegin;
                    }
                    else
                    {
                        myChart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                        myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                        myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    myChart.Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                    myChart.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                    myChart.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                }
                if (keymyKeyEnd != null)
                {
                    int iChartEnd = Convert.ToInt32(keymyKeyEnd.GetValue("iChartEnd"));
                    if (iChartEnd != 0)
                    {
                        Color Surrend = Color.FromArgb(iChartEnd);
                        myChart.Wall(ChartWallType.Right).FillEffect.EndColor = Surrend;
                        myChart.Wall(ChartWallType.Left).FillEffect.EndColor = Surrend;
                        myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = Surrend;
                    }
                    else
                    {
                        myChart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                        myChart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                        myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    myChart.Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                    myChart.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                    myChart.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                }
                if (keVerticalBegin != null)
                {
                    int iChartSurrBegin = Convert.ToInt32(keVerticalBegin.GetValue("iChartSurrBegin"));
                    if (iChartSurrBegin != 0)
                    {
                        Color Surbegin = Color.FromArgb(iChartSurrBegin);
                        arrChartControl[iIndex].Background.FillEffect.BeginColor = Surbegin;
                    }
                    else
                    {
                        arrChartControl[iIndex].Background.FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    arrChartControl[iIndex].Background.FillEffect.BeginColor = Color.White;
                }
                if (keyVerticalEnd != null)
                {
                    int iChartSurrEnd = Convert.ToInt32(keyVerticalEnd.GetValue("iChartSurrEnd"));
                    if (iChartSurrEnd != 0)
                    {
                        Color Surrend = Color.FromArgb(iChartSurrEnd);
                        arrChartControl[iIndex].Background.FillEffect.EndColor = Surrend;
                    }
                    else
                    {
                        arrChartControl[iIndex].Background.FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    arrChartControl[iIndex].Background.FillEffect.EndColor = Color.White;
                }
                // CustomFormat is set back to the short date pattern before the range table, so
                // only the month, year and under-two-day branches change it.
                myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strHorizontalFormat;
                if (DataObject.BOneDayInterval == true && ilDays <= 32)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 week" && ilDays <= 180)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 month")
                {
                    myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                    TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 year")
                {
                    myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                    TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
                }
                else if (ilDays > 300)
                {
                    // Per-item charts step 60 days over long ranges, where the combined chart
                    // steps 31. The month interval uses a fixed 30-day step here, not calendar
                    // months.
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(60, 0, 0, 0).ToString());
                }
                else if (ilDays >= 150 && ilDays <= 300)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                }
                else if (ilDays >= 100 && ilDays < 150)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
                }
                else if (ilDays < 100 && ilDays >= 50)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
                }
                else if (ilDays < 50 && ilDays > 31)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
                }
                else if (ilDays <= 31 && ilDays > 15)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
                }
                else if (ilDays <= 15 && ilDays >= 9)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
                }
                else if (ilDays < 9 && ilDays >= 2)
                {
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                }
                else if (ilDays < 2)
                {
                    myChart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = strLabelFormat;
                    myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep =
                     TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
                }

                // arrDescription is copied first, so this replacement changes neither the
                // caller's list nor the item keys sent to the service.
                if (arrDescription[int.Parse(iDummy.ToString())].ToString().Contains("<Unassigned>"))
                {
                    // From this pass on, the tab text, export table name, point series names and
                    // no-data message of this item all use the replaced text. Any later item that
                    // needs the replacement makes one more copy.
                    arrDescription = new ArrayList(arrDescription);
                    arrDescription[int.Parse(iDummy.ToString())] = arrDescription[int.Parse(iDummy.ToString())].ToString().Replace("<Unassigned>", "Unassigned");
                }
                if (strSubDescription.Contains("<Unassigned>"))
                {
                    strSubDescription = strSubDescription.Replace("<Unassigned>", "Unassigned");
                }
                if (strAveLine.Contains("<Unassigned>"))
                {
                    strAveLine = strAveLine.Replace("<Unassigned>", "Unassigned");
                }
                // The per-item title puts the item's display name right after the dimension label,
                // as in 'Used licenses - Features: A - Server: S1'. Unlike the combined title, it
                // has no date-range line.
                strTitle = "Used licenses - " + strDescription + arrDescription[int.Parse(iDummy.ToString())].ToString() + strSubDescription + strAveLine;
                strTitle = strTitle.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;");
                strTitle = strTitle.Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
                strTitle = strTitle.Replace("&lt;br/&gt;", "<br/>");
                // objChartLabelM is local to each pass, so every per-item chart keeps its own
                // title label and length test.
                ChartLabel objChartLabelM = arrChartControl[iIndex].Labels.AddHeader(strTitle);
                objChartLabelM.TextProps.HorzAlign = HorzAlign.Center;
                objChartLabelM.TextProps.VertAlign = VertAlign.Center;
                objChartLabelM.TextProps.Backplane.Visible = false;
                objChartLabelM.TextProps.TextType = TextType.Advanced;
                objChartLabelM.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);
                if (objChartLabelM.Text.Length > 120)
                {
                    objChartLabelM.HorizontalMargin = 10;
                    objChartLabelM.VerticalMargin = 1;
                }
                else
                {
                    objChartLabelM.HorizontalMargin = 10;
                    objChartLabelM.VerticalMargin = 3;
                }

                objDateTime.Text = "Date Time";
                objDateTime.HorizontalMargin = 50;
                objDateTime.VerticalMargin = 97;
                objDateTime.TextProps.HorzAlign = HorzAlign.Left;
                objDateTime.TextProps.VertAlign = VertAlign.Near;
                objDateTime.TextProps.Backplane.Visible = false;
                objDateTime.TextProps.Font = new System.Drawing.Font("Arial", 10);
                objDateTime.TextProps.TextType = TextType.Advanced;
                arrChartControl[iIndex].Labels.Add(objDateTime);

                objNoofLicense.Text = "No of Licenses";
                objNoofLicense.HorizontalMargin = 10;
                objNoofLicense.VerticalMargin = 50;
                objNoofLicense.TextProps.Orientation = 90;
                objNoofLicense.TextProps.HorzAlign = HorzAlign.Left;
                objNoofLicense.TextProps.VertAlign = VertAlign.Center;
                objNoofLicense.TextProps.Backplane.Visible = false;
                objNoofLicense.TextProps.Font = new System.Drawing.Font("Arial", 10);
                objNoofLicense.TextProps.TextType = TextType.Advanced;
                arrChartControl[iIndex].Labels.Add(objNoofLicense);
                objTimedate.Text = "Created On: " + System.DateTime.Now.ToString();
                objTimedate.HorizontalMargin = 10;
                objTimedate.VerticalMargin = 100;
                objTimedate.TextProps.HorzAlign = HorzAlign.Center;
                objTimedate.TextProps.VertAlign = VertAlign.Far;
                objTimedate.TextProps.FillEffect.Color = Color.Black;
                objTimedate.TextProps.Backplane.Visible = false;
                objTimedate.TextProps.Font = new System.Drawing.Font("Arial", 10);
                objTimedate.TextProps.TextType = TextType.Advanced;
                if (DataObject.BShowDateTime == true)
                {
                    arrChartControl[iIndex].Labels.Add(objTimedate);
                    // This slot entry is written before the skip checks, so a pass that is skipped
                    // later leaves a value that the next pass overwrites.
                    DataObject.strCreatedDateTimeInMove[iIndex] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[iIndex] = null;
                }
                DataObject.ArlCreatedDateTime.Add(objTimedate);
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
                if (DataObject.BFillEffectChecked == false)
                {
                    // Each per-item chart adds five series in this order: issued, used, borrow,
                    // denials, denied users.
                    LineSeries objIssued = (LineSeries)myChart.Series.Add(SeriesType.Line);
                    objIssued.MultiLineMode = MultiLineMode.Independent;
                    objIssued.DataLabels.Mode = DataLabelsMode.None;
                    // The issued and borrow lines are drawn one unit wide, while the used line
                    // keeps the library's default width.
                    objIssued.LineWidth = 1;
                    LineSeries objUsed = (LineSeries)myChart.Series.Add(SeriesType.Line);
                    objUsed.MultiLineMode = MultiLineMode.Independent;
                    objUsed.DataLabels.Mode = DataLabelsMode.None;
                    LineSeries objBorrow = (LineSeries)myChart.Series.Add(SeriesType.Line);
                    objBorrow.Legend.Mode = SeriesLegendMode.OneItem;
                    objBorrow.InflateMargins = false;
                    objBorrow.LineWidth = 1;
                    objBorrow.DataLabels.Mode = DataLabelsMode.None;
                    PointSeries objhourlyerror1 = (PointSeries)myChart.Series.Add(SeriesType.Point);
                    objhourlyerror1.Name = arrDescription[int.Parse(iDummy.ToString())].ToString() + "_Denials";
                    objhourlyerror1.Size = 0.8f;
                    objhourlyerror1.DataLabels.Mode = DataLabelsMode.None;
                    objhourlyerror1.PointStyle = PointStyle.Cylinder;
                    PointSeries objhourlyerror2 = (PointSeries)myChart.Series.Add(SeriesType.Point);
                    objhourlyerror2.Name = arrDescription[int.Parse(iDummy.ToString())].ToString() + "_DeniedUsers";
                    objhourlyerror2.Size = 1.3f;
                    objhourlyerror2.DataLabels.Mode = DataLabelsMode.None;
                    objhourlyerror2.PointStyle = PointStyle.TriangleWithCallout;
                    if (DataObject.BColorOn == true)
                    {
                        // Per-item colours are fixed: red for issued, green for used and blue for
                        // borrow. Every per-item chart therefore uses the same palette, and no
                        // random colour is drawn.
                        objIssued.LineBorder.Color = Color.Red;
                        objIssued.LineFillEffect.SetSolidColor(Color.Red);
                        objIssued.Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                        objUsed.LineBorder.Color = Color.Green;
                        objUsed.LineFillEffect.SetSolidColor(Color.Green);
                        objUsed.Appearance.DefaultFillEffect.SetSolidColor(Color.Green);
                        objBorrow.LineBorder.Color = Color.Blue;
                        objBorrow.LineFillEffect.SetSolidColor(Color.Blue);
                        objBorrow.Appearance.DefaultFillEffect.SetSolidColor(Color.Blue);
                        objhourlyerror1.PointBorder.Color = Color.DarkBlue;
                        objhourlyerror1.PointFillEffect.SetSolidColor(Color.Yellow);
                        objhourlyerror1.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);
                        objhourlyerror2.PointBorder.Color = Color.DarkBlue;
                        objhourlyerror2.PointFillEffect.SetSolidColor(Color.SkyBlue);
                        objhourlyerror2.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
                    }
                    else if (DataObject.BColorOn == false)
                    {
                        objIssued.LineBorder.Color = Color.Black;
                        objIssued.LineFillEffect.SetSolidColor(Color.Black);
                        objIssued.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        objUsed.LineBorder.Color = Color.Black;
                        objUsed.LineFillEffect.SetSolidColor(Color.Black);
                        objUsed.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        objBorrow.LineBorder.Color = Color.Black;
                        objBorrow.LineFillEffect.SetSolidColor(Color.Black);
                        objBorrow.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        objhourlyerror1.PointBorder.Color = Color.Black;
                        objhourlyerror1.PointFillEffect.SetSolidColor(Color.Black);
                        objhourlyerror1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        objhourlyerror2.PointBorder.Color = Color.Black;
                        objhourlyerror2.PointFillEffect.SetSolidColor(Color.Black);
                        objhourlyerror2.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                    }
                    objDataContract.AppName = strAppName;
                    objDataContract.ServerName = strServerName;
                    objDataContract.UserName = strUserName;
                    objDataContract.HostName = strHostName;
                    objDataContract.AppGroup = strAppGroup;
                    objDataContract.ServerGroup = strServGroup;
                    objDataContract.UserGroup = strUserGroup;
                    objDataContract.HostGroup = strHostGroup;
                    objDataContract.GroupName = strGroup;
                    objDataContract.SelectedTabName = DataObject.SelectedTabName;
                    objDataContract.MinDate = dtFromDate;
                    objDataContract.MaxDate = dtToDate;
                    objDataContract.Interval = DataObject.StrInterval;
                    objDataContract.SelectedTabName = DataObject.SelectedTabName;
                    objDataContract.ConcurrentUsage = DataObject.BConcurrentUsage;
                    if (strAllName == "Features")
                    {
                        objDataContract.AppName = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Feature Groups")
                    {
                        objDataContract.AppGroup = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Servers")
                    {
                        objDataContract.ServerName = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Server Groups")
                    {
                        objDataContract.ServerGroup = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Users")
                    {
                        objDataContract.UserName = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "User Groups")
                    {
                        objDataContract.UserGroup = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Hosts")
                    {
                        objDataContract.HostName = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Host Groups")
                    {
                        objDataContract.HostGroup = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    // For a skipped item, iIndex is stepped back so the next item uses the same
                    // slot. iTab still advances.
                    if (objDataContract.AppName == string.Empty && objDataContract.ServerName == string.Empty && objDataContract.UserName == string.Empty
                        && objDataContract.HostName == string.Empty && objDataContract.AppGroup == string.Empty && objDataContract.ServerGroup == string.Empty
                        && objDataContract.UserGroup == string.Empty && objDataContract.HostGroup == string.Empty)
                    {
                        iIndex = iIndex - 1;
                        continue;
                    }
                    dsGraph = null;
                    try
                    {
                        // A new client is made before every per-item request. In the combined
                        // loop, by contrast, a request uses whichever client an earlier pass left
                        // behind.
                        objMyService = new SoldeVo.localhost.MyServiceClient();
                        dsGraph = objMyService.GetDataForContinuousChart(objDataContract);
                        // A single table-1 row with an empty MaxLic gets 0 so the later
                        // conversions do not fail. With several rows, any row whose date text is
                        // "0" is deleted.
                        if (dsGraph.Tables[1].Rows.Count == 1)
                        {
                            if (string.IsNullOrEmpty(dsGraph.Tables[1].Rows[0]["MaxLic"].ToString()))
                            {
                                // With a single detail row whose MaxLic is empty, this 0 becomes
                                // both the detail maximum and the flat issued value on the group
                                // tab, unless a group-wide count replaces it.
                                dsGraph.Tables[1].Rows[0]["MaxLic"] = 0;
                            }
                        }
                        else if (dsGraph.Tables[1].Rows.Count > 1)
                        {
                            for (int iRow = 0; iRow < dsGraph.Tables[1].Rows.Count; iRow++)
                            {
                                if (dsGraph.Tables[1].Rows[iRow]["dtDateTime"].ToString().Equals("0"))
                                {
                                    dsGraph.Tables[1].Rows[iRow].Delete();
                                    dsGraph.AcceptChanges();
                                }
                            }
                        }
                        // An item with no rows gets no tab, and its slot is reused by the next
                        // item.
                        if (dsGraph.Tables[0].Rows.Count <= 0)
                        {
                            bNoData = true;
                            if (strNoDataNames.ToString() == string.Empty)
                                strNoDataNames = "'" + arrDescription[int.Parse(iDummy.ToString())].ToString() + "'";
                            else
                                strNoDataNames = strNoDataNames + ",  '" + arrDescription[int.Parse(iDummy.ToString())].ToString() + "'";
                            iIndex = iIndex - 1;
                            continue;
                        }
                        // The export slot ends up holding the service's own first table from
                        // before RemoveDuplicate. The export keeps every returned row, even though
                        // the chart is drawn from the deduplicated copy. Renaming sets TableName
                        // on that same table object.
                        Global.dtExportData[iIndex] = new DataTable();
                        // Per-item export data is the service table itself, renamed to the item's
                        // display name.
                        Global.dtExportData[iIndex] = dsGraph.Tables[0];
                        Global.dtExportData[iIndex].TableName = arrDescription[int.Parse(iDummy.ToString())].ToString();
                        // Each per-item contract goes into DrillDownInfoList at its chart's slot
                        // number, so the list must already hold at least iIndex entries.
                        DataObject.DrillDownInfoList.Insert(iIndex, objDataContract);
                    }
                    catch (System.Exception objException)
                    {
                        if (objSchedule != null)
                        {
                            CGlobalLogging.Error("Error47", objException.Source + " " + objException.StackTrace + " " + objException.Message);
                        }
                        else
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, objException.Message.ToString(), "FENROTOR FlexReport", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                        }
                        // A failed data request ends the whole method. Later items are not drawn,
                        // and charts built so far are returned.
                        return arrChartControl;
                    }
                    Int64 iMaxLicCount = 0, iMaxLicForGrpWiseDetailSrvTable = 0, iMaxGrpLicCount = 0;
                    try
                    {
                        objMyService = new SoldeVo.localhost.MyServiceClient();
                        // This is the same three-way choice as in the combined loop, but here the
                        // result also becomes the fixed Y maximum below.
                        if (DataObject.BHideMaxLicChecked == true)
                        {
                            Object objMaxLic = dsGraph.Tables[0].Compute("max(UsedLic)", string.Empty);
                            iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt32(objMaxLic);
                            iMaxLicCount = Convert.ToInt64(objMaxLic);
                        }
                        else if (DataObject.SelectedTabName == "Group")
                        {
                            iMaxLicCount = Convert.ToInt64(dsGraph.Tables[0].Compute("max(UsedLic)", string.Empty));
                            // Get Max License For GroupWise Detail Server Table
                            if (dsGraph.Tables[1].Rows.Count > 0)
                            {
                                if (strAllName != "Feature Groups")
                                    objDataContract.AppGroup = strAppGroup;
                                if (strAllName != "Server Groups")
                                    objDataContract.ServerGroup = strServGroup;
                                iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt32(dsGraph.Tables[1].Compute("max(MaxLic)", string.Empty));
                            }
                            else
                            {
                                string sLicName = string.Empty;
                                bool bIsFeatureGrp = false;
                                if (strAppName.Equals(string.Empty) && !strAppGroup.Equals(string.Empty))
                                {
                                    sLicName = strAppGroup;
                                    bIsFeatureGrp = true;
                                }
                                else
                                    sLicName = strAppName;
                                iMaxLicForGrpWiseDetailSrvTable = objMyService.GetMaxLicForDetailedTable(sLicName, bIsFeatureGrp);
                            }
                            if (iMaxLicCount < iMaxLicForGrpWiseDetailSrvTable)
                                iMaxLicCount = iMaxLicForGrpWiseDetailSrvTable;
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            if (strAllName != "Feature Groups")
                                objDataContract.AppGroup = strAppGroup;
                            Object objMaxLic = dsGraph.Tables[0].Compute("max(MaxLic)", string.Empty);
                            iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt64(objMaxLic);
                            iMaxLicCount = Convert.ToInt64(objMaxLic);
                        }
                        if (DataObject.GroupName.Contains("Feature Groups"))
                        {
                            iMaxGrpLicCount = objMyService.GetAppGroupMaxLic(strAllName == "Feature Groups" ? arrAppName[int.Parse(iDummy.ToString())].ToString() : strAppGroup);
                        }
                        if (DataObject.GroupName.Contains("Server Groups"))
                        {
                            iMaxGrpLicCount = objMyService.GetServGroupMaxLic(strAllName == "Server Groups" ? arrAppName[int.Parse(iDummy.ToString())].ToString() : strServGroup);
                        }
                        // Only the line branch stores the scale maximum in DataObject.
                        DataObject.IMaxLic = iMaxLicCount;
                    }
                    catch (System.Exception objException)
                    {
                        CGlobalLogging.Error("Error48", objException.Source + " " + objException.StackTrace + " " + objException.Message);
                    }
                    // Unlike the combined chart, each per-item Y axis is fixed from 0 to its own
                    // computed count, so items with different peaks get different scales. The step
                    // comes from that count: 120 gives a step of 12.
                    myChart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Manual;
                    myChart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                    myChart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0d;
                    // The Y maximum is the computed licence count. For example, 45 gives a step of
                    // Math.Round(4.5) = 4, because ties round to the even number.
                    myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(iMaxLicCount);
                    myChart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.Custom;
                    if (iMaxLicCount >= 10)
                    {
                        myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                    }
                    else
                    {
                        myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }
                    // dtMinMin is the next expected slot. It starts at the first row's time, or
                    // that row's date for day-based intervals. Empty results were skipped above,
                    // so the first row exists.
                    DateTime dtMinMin = new DateTime();
                    if (dsGraph.Tables[0].Rows.Count > 0)
                    {
                        // For day or longer intervals, slots are compared by calendar date only. A
                        // row at 13:20 on a given day matches that day's slot.
                        if ((DataObject.BOneDayInterval == true) || (DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH")) || (DataObject.StrInterval.ToUpper().Contains("YEAR")))
                        {
                            // The time is removed by turning the date into short date text and
                            // parsing it back. Both steps use the current culture, so the round
                            // trip relies on that culture reading back its own short date pattern.
                            dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[0]["dtDateTime"].ToString()).ToShortDateString());
                        }
                        else
                        {
                            dtMinMin = Convert.ToDateTime(dsGraph.Tables[0].Rows[0]["dtDateTime"].ToString());
                        }
                    }
                    bool bEquals = false;
                    // Table 1 must be present in every service result. Both per-item branches read
                    // it for the group tab's issued line, and the reorder below keeps it as the
                    // second table.
                    DataTable dtTotalDuration = dsGraph.Tables[1];
                    DataTable dtDummy = clsErrorLog.RemoveDuplicate(dsGraph.Tables[0]);

                    dsGraph.Tables.RemoveAt(0);
                    dsGraph.Tables.Add(dtDummy);

                    dsGraph.Tables.RemoveAt(0);
                    dsGraph.Tables.Add(dtTotalDuration);
                    // The axis start moves back to the first slot only when that slot is not after
                    // dtMin, the requested start taken for the combined chart. A later first row
                    // leaves the requested start in place.
                    if (dtMin >= dtMinMin)
                    {
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtMinMin.ToOADate();
                    }
                    // Walks expected time slots against the rows. A row matching the current slot,
                    // or earlier than it, is drawn, and the slot moves one interval past that row.
                    for (int j = 0; j < dsGraph.Tables[0].Rows.Count; j++)
                    {
                        // BOneDayInterval is tested before the interval text, both here and when
                        // the slot moves on. The flag alone turns on date-only matching and
                        // one-day steps, whatever StrInterval holds.
                        if ((DataObject.BOneDayInterval == true) || (DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH")) || (DataObject.StrInterval.ToUpper().Contains("YEAR")))
                        {
                            string dtMin1 = dtMinMin.ToString("yyyyMMdd").Trim();
                            if (dtMin1 == Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToString("yyyyMMdd"))
                            {
                                bEquals = true;
                            }
                            else
                            {
                                bEquals = false;
                                if (dtMinMin > Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString()))
                                {
                                    dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                    bEquals = true;
                                }
                            }
                        }
                        else if (dtMinMin == Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()))
                        {
                            bEquals = true;
                        }
                        else
                        {
                            bEquals = false;
                            if (dtMinMin > Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()))
                            {
                                dtMinMin = Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString());
                                bEquals = true;
                            }
                        }
                        if (bEquals == true)
                        {
                            try
                            {
                                DateTime dt = Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString());
                                ((ArrayList)objUsed.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[j]["UsedLic"].ToString()));
                                ((XYScatterSeries)objUsed).XValues.Add(dt.ToOADate());
                                if (DataObject.SelectedTabName != "Group")
                                {
                                    Int64 lMaxLic = 0;
                                    lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[0].Rows[j]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                    ((ArrayList)objIssued.Values).Add(lMaxLic);
                                    ((XYScatterSeries)objIssued).XValues.Add(dt.ToOADate());
                                }
                                else if (DataObject.SelectedTabName == "Group" && dsGraph.Tables[1].Rows.Count <= 0 && iMaxLicForGrpWiseDetailSrvTable > 0)
                                {
                                    ((ArrayList)objIssued.Values).Add(iMaxLicForGrpWiseDetailSrvTable);
                                    ((XYScatterSeries)objIssued).XValues.Add(dt.ToOADate());
                                }
                                // Borrow values and their X values are added only for rows with a
                                // Linger value, so the two lists keep the same length.
                                if (dsGraph.Tables[0].Rows[j]["Linger"].ToString().Trim().Equals(string.Empty) == false)
                                {
                                    ((ArrayList)objBorrow.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[j]["Linger"].ToString()));
                                    ((XYScatterSeries)objBorrow).XValues.Add(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToOADate());
                                }

                                if (dsGraph.Tables[0].Columns.Contains("Denials"))
                                {
                                    if (Convert.ToInt32(dsGraph.Tables[0].Rows[j]["Denials"].ToString()) != 0)
                                    {
                                        ((ArrayList)objhourlyerror1.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[j]["Denials"].ToString()));
                                        ((XYScatterSeries)objhourlyerror1).XValues.Add(dt.ToOADate());
                                    }
                                    if (Convert.ToInt32(dsGraph.Tables[0].Rows[j]["DeniedUsers"].ToString()) != 0)
                                    {
                                        ((ArrayList)objhourlyerror2.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[j]["DeniedUsers"].ToString()));
                                        ((XYScatterSeries)objhourlyerror2).XValues.Add(dt.ToOADate());
                                    }
                                }
                            }
                            catch (Exception objException)
                            {
                                // In interactive runs a failing row shows its error message once
                                // for each failing row, and the loop goes on. The area branch
                                // drops the same failures without a message.
                                if (objSchedule == null)
                                {
                                    DevComponents.DotNetBar.MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, objException.Message, "FENROTOR FlexReport", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                                }
                            }
                            // The next expected slot is the row's date, or the row's time for
                            // minute intervals, plus one interval.
                            if (DataObject.BOneDayInterval == true)
                            {
                                dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                dtMinMin = dtMinMin.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                dtMinMin = dtMinMin.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                dtMinMin = dtMinMin.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                dtMinMin = dtMinMin.AddYears(1);
                            }
                            else
                            {
                                dtMinMin = Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString());
                                dtMinMin = dtMinMin.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                        else
                        {
                            // Steps j back so the same row is checked again against the next slot.
                            // Meanwhile a zero is drawn for the missing slot. For example, at 60
                            // minutes with the slot at 10:00 and a row at 12:00, zeros go in at
                            // 10:00 and 11:00, then the row is drawn at 12:00.
                            j = j - 1;
                            try
                            {
                                ((ArrayList)objUsed.Values).Add(0);
                                ((XYScatterSeries)objUsed).XValues.Add(dtMinMin.ToOADate());
                            }
                            catch (Exception objSqlEx)
                            {
                                if (objSchedule == null)
                                {
                                    DevComponents.DotNetBar.MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, objSqlEx.Message, "FENROTOR FlexReport", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                                }
                            }

                            if (DataObject.BOneDayInterval == true)
                            {
                                dtMinMin = dtMinMin.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtMinMin = dtMinMin.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtMinMin = dtMinMin.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtMinMin = dtMinMin.AddYears(1);
                            }
                            else
                            {
                                dtMinMin = dtMinMin.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                    }
                    // With several detail rows, each gives its own issued value. An X value is
                    // added only when the date text is not "0".
                    if (DataObject.SelectedTabName == "Group" && dsGraph.Tables[1].Rows.Count > 0)
                    {
                        Int64 lMaxLic = 0;
                        if (dsGraph.Tables[1].Rows.Count > 1)
                        {
                            for (int j = 0; j < dsGraph.Tables[1].Rows.Count; j++)
                            {
                                string sDate = dsGraph.Tables[1].Rows[j]["dtDateTime"].ToString();
                                lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[1].Rows[j]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                ((ArrayList)objIssued.Values).Add(lMaxLic);
                                if (!sDate.Equals("0"))
                                {
                                    ((XYScatterSeries)objIssued).XValues.Add(Convert.ToDateTime(dsGraph.Tables[1].Rows[j]["dtDateTime"].ToString()).ToOADate());
                                }
                            }
                        }
                        else
                        {
                            // With a single detail row, its MaxLic (or the group-wide count) is
                            // repeated at every data timestamp.
                            for (int j = 0; j < dsGraph.Tables[0].Rows.Count; j++)
                            {
                                lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[1].Rows[0]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                ((ArrayList)objIssued.Values).Add(lMaxLic);
                                ((XYScatterSeries)objIssued).XValues.Add(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToOADate());
                            }
                        }
                    }
                    // The per-item names are fixed, so every per-item legend reads 'Used Licenses'
                    // and 'Issued Licenses'. The item name appears in the title, the tab and the
                    // two point series names.
                    objUsed.Name = "Used Licenses";
                    ((XYScatterSeries)objUsed).UseXValues = true;
                    objIssued.Name = "Issued Licenses";
                    ((XYScatterSeries)objIssued).UseXValues = true;
                    myChart.Axis(StandardAxis.PrimaryX).Visible = true;
                    // The borrow series is drawn only when BorrowedUsed is set.
                    objBorrow.Visible = false;
                    objBorrow.Name = "Borrow";
                    if (DataObject.BorrowedUsed == true)
                    {
                        ((XYScatterSeries)objBorrow).UseXValues = true;
                        objBorrow.Visible = true;
                    }
                    else
                    {
                        ((XYScatterSeries)objBorrow).UseXValues = false;
                        objBorrow.Visible = false;
                    }
                    // Hiding the issued line keeps its collected values in the series. Only its
                    // visibility and the use of its X values are switched off.
                    objIssued.Visible = DataObject.BHideMaxLicChecked == true ? false : true;
                    ((XYScatterSeries)objIssued).UseXValues = DataObject.BHideMaxLicChecked == true ? false : true;
                    ((XYScatterSeries)objhourlyerror1).UseXValues = DataObject.BDenailsChecked;
                    ((XYScatterSeries)objhourlyerror2).UseXValues = DataObject.BDenailsChecked;
                    objhourlyerror1.Visible = DataObject.BDenailsChecked;
                    objhourlyerror2.Visible = DataObject.BDenailsChecked;
                }
                else
                {
                    // Area version of the per-item chart. For tabs other than the group tab, the
                    // issued value here comes from each data row.
                    AreaSeries objIssued = (AreaSeries)myChart.Series.Add(SeriesType.Area);
                    objIssued.MultiAreaMode = MultiAreaMode.Independent;
                    objIssued.DataLabels.Mode = DataLabelsMode.None;
                    // The issued area gets a two-unit border, the only border width set in this
                    // branch.
                    objIssued.AreaBorder.Width = 2;
                    AreaSeries objUsed = (AreaSeries)myChart.Series.Add(SeriesType.Area);
                    objUsed.MultiAreaMode = MultiAreaMode.Independent;
                    objUsed.DataLabels.Mode = DataLabelsMode.None;
                    AreaSeries objBorrow = (AreaSeries)myChart.Series.Add(SeriesType.Area);
                    objBorrow.Legend.Mode = SeriesLegendMode.OneItem;
                    objBorrow.InflateMargins = false;
                    objBorrow.DataLabels.Mode = DataLabelsMode.None;
                    PointSeries objhourlyerror1 = (PointSeries)myChart.Series.Add(SeriesType.Point);
                    objhourlyerror1.Name = arrDescription[int.Parse(iDummy.ToString())].ToString() + "_Denials";
                    objhourlyerror1.Size = 0.8f;
                    objhourlyerror1.DataLabels.Mode = DataLabelsMode.None;
                    objhourlyerror1.PointStyle = PointStyle.Cylinder;
                    PointSeries objhourlyerror2 = (PointSeries)myChart.Series.Add(SeriesType.Point);
                    objhourlyerror2.Name = arrDescription[int.Parse(iDummy.ToString())].ToString() + "_DeniedUsers";
                    objhourlyerror2.Size = 1.3f;
                    objhourlyerror2.DataLabels.Mode = DataLabelsMode.None;
                    objhourlyerror2.PointStyle = PointStyle.TriangleWithCallout;
                    if (DataObject.BColorOn == true)
                    {
                        objIssued.AreaBorder.Color = Color.Red;
                        objIssued.AreaFillEffect.SetSolidColor(Color.Red);
                        objIssued.Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                        objUsed.AreaBorder.Color = Color.Green;
                        objUsed.AreaFillEffect.SetSolidColor(Color.Green);
                        objUsed.Appearance.DefaultFillEffect.SetSolidColor(Color.Green);
                        objBorrow.AreaFillEffect.Color = Color.Blue;
                        objBorrow.Appearance.DefaultFillEffect.SetSolidColor(Color.Blue);
                        objBorrow.AreaBorder.Color = Color.Black;
                        objhourlyerror1.PointBorder.Color = Color.DarkBlue;
                        objhourlyerror1.PointFillEffect.SetSolidColor(Color.Yellow);
                        objhourlyerror1.Appearance.DefaultFillEffect.SetSolidColor(Color.Yellow);
                        objhourlyerror2.PointBorder.Color = Color.DarkBlue;
                        objhourlyerror2.PointFillEffect.SetSolidColor(Color.SkyBlue);
                        objhourlyerror2.Appearance.DefaultFillEffect.SetSolidColor(Color.SkyBlue);
                    }
                    else if (DataObject.BColorOn == false)
                    {
                        objIssued.AreaBorder.Color = Color.Black;
                        objIssued.AreaFillEffect.SetSolidColor(Color.Black);
                        objIssued.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        objUsed.AreaBorder.Color = Color.Black;
                        objUsed.AreaFillEffect.SetSolidColor(Color.Black);
                        objUsed.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        objBorrow.AreaBorder.Color = Color.Black;
                        objBorrow.AreaFillEffect.Color = Color.Black;
                        objBorrow.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        objhourlyerror1.PointBorder.Color = Color.Black;
                        objhourlyerror1.PointFillEffect.SetSolidColor(Color.Black);
                        objhourlyerror1.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        objhourlyerror2.PointBorder.Color = Color.Black;
                        objhourlyerror2.PointFillEffect.SetSolidColor(Color.Black);
                        objhourlyerror2.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                    }
                    objDataContract.AppName = strAppName;
                    objDataContract.ServerName = strServerName;
                    objDataContract.UserName = strUserName;
                    objDataContract.HostName = strHostName;
                    objDataContract.AppGroup = strAppGroup;
                    objDataContract.ServerGroup = strServGroup;
                    objDataContract.UserGroup = strUserGroup;
                    objDataContract.HostGroup = strHostGroup;
                    objDataContract.GroupName = strGroup;
                    objDataContract.SelectedTabName = DataObject.SelectedTabName;
                    objDataContract.MinDate = dtFromDate;
                    objDataContract.MaxDate = dtToDate;
                    objDataContract.Interval = DataObject.StrInterval;
                    objDataContract.SelectedTabName = DataObject.SelectedTabName;
                    objDataContract.ConcurrentUsage = DataObject.BConcurrentUsage;
                    if (strAllName == "Features")
                    {
                        objDataContract.AppName = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Feature Groups")
                    {
                        objDataContract.AppGroup = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Servers")
                    {
                        objDataContract.ServerName = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Server Groups")
                    {
                        objDataContract.ServerGroup = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Users")
                    {
                        objDataContract.UserName = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "User Groups")
                    {
                        objDataContract.UserGroup = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Hosts")
                    {
                        objDataContract.HostName = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    else if (strAllName == "Host Groups")
                    {
                        objDataContract.HostGroup = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    }
                    if (objDataContract.AppName == string.Empty && objDataContract.ServerName == string.Empty && objDataContract.UserName == string.Empty
                        && objDataContract.HostName == string.Empty && objDataContract.AppGroup == string.Empty && objDataContract.ServerGroup == string.Empty
                        && objDataContract.UserGroup == string.Empty && objDataContract.HostGroup == string.Empty)
                    {
                        iIndex = iIndex - 1;
                        continue;
                    }
                    dsGraph = null;
                    try
                    {
                        objMyService = new SoldeVo.localhost.MyServiceClient();
                        dsGraph = objMyService.GetDataForContinuousChart(objDataContract);
                        if (dsGraph.Tables[1].Rows.Count == 1)
                        {
                            if (string.IsNullOrEmpty(dsGraph.Tables[1].Rows[0]["MaxLic"].ToString()))
                            {
                                dsGraph.Tables[1].Rows[0]["MaxLic"] = 0;
                            }
                        }
                        else if (dsGraph.Tables[1].Rows.Count > 1)
                        {
                            for (int iRow = 0; iRow < dsGraph.Tables[1].Rows.Count; iRow++)
                            {
                                if (dsGraph.Tables[1].Rows[iRow]["dtDateTime"].ToString().Equals("0"))
                                {
                                    dsGraph.Tables[1].Rows[iRow].Delete();
                                    dsGraph.AcceptChanges();
                                }
                            }
                        }
                        if (dsGraph.Tables[0].Rows.Count <= 0)
                        {
                            bNoData = true;
                            if (strNoDataNames.ToString() == string.Empty)
                                strNoDataNames = "'" + arrDescription[int.Parse(iDummy.ToString())].ToString() + "'";
                            else
                                strNoDataNames = strNoDataNames + ",  '" + arrDescription[int.Parse(iDummy.ToString())].ToString() + "'";
                            iIndex = iIndex - 1;
                            continue;
                        }
                        Global.dtExportData[iIndex] = new System.Data.DataTable();
                        Global.dtExportData[iIndex] = dsGraph.Tables[0];
                        Global.dtExportData[iIndex].TableName = arrDescription[int.Parse(iDummy.ToString())].ToString();
                        DataObject.DrillDownInfoList.Insert(iIndex, objDataContract);
                    }
                    catch (System.Exception objException)
                    {
                        CGlobalLogging.Error("Error49", objException.Source + " " + objException.StackTrace + " " + objException.Message);
                        // A failed data request ends the method here too, but the error is logged
                        // only and no message is shown.
                        return arrChartControl;
                    }
                    Int64 iMaxLicCount = 0, iMaxLicForGrpWiseDetailSrvTable = 0, iMaxGrpLicCount = 0;
                    try
                    {
                        objMyService = new SoldeVo.localhost.MyServiceClient();
                        if (DataObject.BHideMaxLicChecked == true)
                        {
                            Object objMaxLic = dsGraph.Tables[0].Compute("max(UsedLic)", string.Empty);
                            iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt32(objMaxLic);
                            iMaxLicCount = Convert.ToInt64(objMaxLic);
                        }
                        else if (DataObject.SelectedTabName == "Group")
                        {
                            iMaxLicCount = Convert.ToInt64(dsGraph.Tables[0].Compute("max(UsedLic)", string.Empty));
                            // Get Max License For GroupWise Detail Server Table
                            if (dsGraph.Tables[1].Rows.Count > 0)
                            {
                                if (strAllName != "Feature Groups")
                                    objDataContract.AppGroup = strAppGroup;
                                if (strAllName != "Server Groups")
                                    objDataContract.ServerGroup = strServGroup;
                                iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt32(dsGraph.Tables[1].Compute("max(MaxLic)", string.Empty));
                            }
                            else
                            {
                                string sLicName = string.Empty;
                                bool bIsFeatureGrp = false;
                                if (strAppName.Equals(string.Empty) && !strAppGroup.Equals(string.Empty))
                                {
                                    sLicName = strAppGroup;
                                    bIsFeatureGrp = true;
                                }
                                else
                                    sLicName = strAppName;
                                iMaxLicForGrpWiseDetailSrvTable = objMyService.GetMaxLicForDetailedTable(sLicName, bIsFeatureGrp);
                            }
                            if (iMaxLicCount < iMaxLicForGrpWiseDetailSrvTable)
                                iMaxLicCount = iMaxLicForGrpWiseDetailSrvTable;
                        }
                        else if (DataObject.SelectedTabName == "FeatureServer")
                        {
                            if (strAllName != "Feature Groups")
                                objDataContract.AppGroup = strAppGroup;
                            Object objMaxLic = dsGraph.Tables[0].Compute("max(MaxLic)", string.Empty);
                            iMaxLicForGrpWiseDetailSrvTable = Convert.ToInt64(objMaxLic);
                            iMaxLicCount = Convert.ToInt64(objMaxLic);
                        }
                        if (DataObject.GroupName.Contains("Feature Groups"))
                        {
                            iMaxGrpLicCount = objMyService.GetAppGroupMaxLic(strAllName == "Feature Groups" ? arrAppName[int.Parse(iDummy.ToString())].ToString() : strAppGroup);
                        }
                        if (DataObject.GroupName.Contains("Server Groups"))
                        {
                            iMaxGrpLicCount = objMyService.GetServGroupMaxLic(strAllName == "Server Groups" ? arrAppName[int.Parse(iDummy.ToString())].ToString() : strServGroup);
                        }
                    }
                    catch (System.Exception objException)
                    {
                        CGlobalLogging.Error("Error50", objException.Source + " " + objException.StackTrace + " " + objException.Message);
                    }
                    myChart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Manual;
                    myChart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                    myChart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0d;
                    myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(iMaxLicCount);
                    myChart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.Custom;
                    if (iMaxLicCount >= 10)
                    {
                        myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(myChart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                    }
                    else
                    {
                        myChart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }
                    DateTime dtMinMin = new DateTime();
                    if (dsGraph.Tables[0].Rows.Count > 0)
                    {
                        if ((DataObject.BOneDayInterval == true) || (DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH")) || (DataObject.StrInterval.ToUpper().Contains("YEAR")))
                        {
                            dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[0]["dtDateTime"].ToString()).ToShortDateString());
                        }
                        else
                        {
                            dtMinMin = Convert.ToDateTime(dsGraph.Tables[0].Rows[0]["dtDateTime"].ToString());
                        }
                    }
                    bool bEquals = false;
                    DataTable dtTotalDuration = dsGraph.Tables[1];
                    DataTable dtDummy = clsErrorLog.RemoveDuplicate(dsGraph.Tables[0]);

                    dsGraph.Tables.RemoveAt(0);
                    dsGraph.Tables.Add(dtDummy);

                    dsGraph.Tables.RemoveAt(0);
                    dsGraph.Tables.Add(dtTotalDuration);
                    if (dtMin >= dtMinMin)
                    {
                        myChart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtMinMin.ToOADate();
                    }
                    for (int j = 0; j < dsGraph.Tables[0].Rows.Count; j++)
                    {
                        if ((DataObject.BOneDayInterval == true) || (DataObject.StrInterval.ToUpper().Contains("WEEK")) || (DataObject.StrInterval.ToUpper().Contains("MONTH")) || (DataObject.StrInterval.ToUpper().Contains("YEAR")))
                        {
                            string dtMin1 = dtMinMin.ToString("yyyyMMdd").Trim();
                            if (dtMin1 == Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToString("yyyyMMdd"))
                            {
                                bEquals = true;
                            }
                            else
                            {
                                bEquals = false;
                                if (dtMinMin > Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString()))
                                {
                                    dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                    bEquals = true;
                                }
                            }
                        }
                        else if (dtMinMin == Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()))
                        {
                            bEquals = true;
                        }
                        else
                        {
                            bEquals = false;
                            if (dtMinMin > Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()))
                            {
                                dtMinMin = Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString());
                                bEquals = true;
                            }
                        }
                        if (bEquals == true)
                        {
                            try
                            {
                                DateTime dt = Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString());
                                ((ArrayList)objUsed.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[j]["UsedLic"].ToString()));
                                ((XYScatterSeries)objUsed).XValues.Add(dt.ToOADate());
                                if (DataObject.SelectedTabName != "Group")
                                {
                                    Int64 lMaxLic = 0;
                                    lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[0].Rows[j]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                    ((ArrayList)objIssued.Values).Add(lMaxLic);
                                    ((XYScatterSeries)objIssued).XValues.Add(dt.ToOADate());
                                }
                                else if (DataObject.SelectedTabName == "Group" && dsGraph.Tables[1].Rows.Count <= 0 && iMaxLicForGrpWiseDetailSrvTable > 0)
                                {
                                    ((ArrayList)objIssued.Values).Add(iMaxLicForGrpWiseDetailSrvTable);
                                    ((XYScatterSeries)objIssued).XValues.Add(dt.ToOADate());
                                }
                                if (dsGraph.Tables[0].Rows[j]["Linger"].ToString().Trim().Equals(string.Empty) == false)
                                {
                                    ((ArrayList)objBorrow.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[j]["Linger"].ToString()));
                                    ((XYScatterSeries)objBorrow).XValues.Add(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToOADate());
                                }

                                if (dsGraph.Tables[0].Columns.Contains("Denials"))
                                {
                                    if (Convert.ToInt32(dsGraph.Tables[0].Rows[j]["Denials"].ToString()) != 0)
                                    {
                                        ((ArrayList)objhourlyerror1.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[j]["Denials"].ToString()));
                                        ((XYScatterSeries)objhourlyerror1).XValues.Add(dt.ToOADate());
                                    }
                                    if (Convert.ToInt32(dsGraph.Tables[0].Rows[j]["DeniedUsers"].ToString()) != 0)
                                    {
                                        ((ArrayList)objhourlyerror2.Values).Add(Convert.ToInt32(dsGraph.Tables[0].Rows[j]["DeniedUsers"].ToString()));
                                        ((XYScatterSeries)objhourlyerror2).XValues.Add(dt.ToOADate());
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            if (DataObject.BOneDayInterval == true)
                            {
                                dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                dtMinMin = dtMinMin.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                dtMinMin = dtMinMin.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                dtMinMin = dtMinMin.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtMinMin = Convert.ToDateTime(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToShortDateString());
                                dtMinMin = dtMinMin.AddYears(1);
                            }
                            else
                            {
                                dtMinMin = Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString());
                                dtMinMin = dtMinMin.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                        else
                        {
                            j = j - 1;
                            try
                            {
                                ((ArrayList)objUsed.Values).Add(0);
                                ((XYScatterSeries)objUsed).XValues.Add(dtMinMin.ToOADate());
                            }
                            catch (Exception)
                            {
                            }
                            if (DataObject.BOneDayInterval == true)
                            {
                                dtMinMin = dtMinMin.AddDays(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                            {
                                dtMinMin = dtMinMin.AddDays(7);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                            {
                                dtMinMin = dtMinMin.AddMonths(1);
                            }
                            else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                            {
                                dtMinMin = dtMinMin.AddYears(1);
                            }
                            else
                            {
                                dtMinMin = dtMinMin.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                            }
                        }
                    }
                    if (DataObject.SelectedTabName == "Group" && dsGraph.Tables[1].Rows.Count > 0)
                    {
                        Int64 lMaxLic = 0;
                        if (dsGraph.Tables[1].Rows.Count > 1)
                        {
                            for (int j = 0; j < dsGraph.Tables[1].Rows.Count; j++)
                            {
                                string sDate = dsGraph.Tables[1].Rows[j]["dtDateTime"].ToString();
                                lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[1].Rows[j]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                ((ArrayList)objIssued.Values).Add(lMaxLic);
                                if (!sDate.Equals("0"))
                                {
                                    ((XYScatterSeries)objIssued).XValues.Add(Convert.ToDateTime(dsGraph.Tables[1].Rows[j]["dtDateTime"].ToString()).ToOADate());
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < dsGraph.Tables[0].Rows.Count; j++)
                            {
                                lMaxLic = iMaxGrpLicCount == 0 ? Convert.ToInt64(dsGraph.Tables[1].Rows[0]["MaxLic"].ToString()) : iMaxGrpLicCount;
                                ((ArrayList)objIssued.Values).Add(lMaxLic);
                                ((XYScatterSeries)objIssued).XValues.Add(Convert.ToDateTime(dsGraph.Tables[0].Rows[j]["dtDateTime"].ToString()).ToOADate());
                            }
                        }
                    }
                    objUsed.Name = "Used Licenses";
                    ((XYScatterSeries)objUsed).UseXValues = true;
                    objIssued.Name = "Issued Licenses";
                    ((XYScatterSeries)objIssued).UseXValues = true;
                    myChart.Axis(StandardAxis.PrimaryX).Visible = true;
                    objBorrow.Visible = false;
                    objBorrow.Name = "Borrow";
                    if (DataObject.BorrowedUsed == true)
                    {
                        ((XYScatterSeries)objBorrow).UseXValues = true;
                        objBorrow.Visible = true;
                    }
                    else
                    {
                        ((XYScatterSeries)objBorrow).UseXValues = false;
                        objBorrow.Visible = false;
                    }
                    objIssued.Visible = DataObject.BHideMaxLicChecked == true ? false : true;
                    ((XYScatterSeries)objIssued).UseXValues = DataObject.BHideMaxLicChecked == true ? false : true;
                    ((XYScatterSeries)objhourlyerror1).UseXValues = DataObject.BDenailsChecked;
                    ((XYScatterSeries)objhourlyerror2).UseXValues = DataObject.BDenailsChecked;
                    objhourlyerror1.Visible = DataObject.BDenailsChecked;
                    objhourlyerror2.Visible = DataObject.BDenailsChecked;
                }
                //Add the tab pages to the tab control.
                if (objSchedule == null)
                {
                    // Tabs are created only for interactive runs. The tab at slot iIndex receives
                    // the chart in this slot.
                    DataObject.tabControl.CreateTab(arrDescription[int.Parse(iDummy.ToString())].ToString());
                    // This TabItem is filled in but never added to the tab control.
                    TabItem objTabItem = new TabItem();
                    objTabItem.Name = arrAppName[int.Parse(iDummy.ToString())].ToString();
                    objTabItem.Text = iTab.ToString();
                    // Tabs[iIndex] must be the tab just created, which holds when the control had
                    // exactly iIndex tabs before it. Skipped items create no tab and reuse their
                    // slot, so tab numbers and slot numbers stay aligned.
                    DataObject.tabControl.Tabs[iIndex].ImageIndex = 0;
                    // The chart control is placed on the tab's attached panel, where Dock Fill
                    // sizes it to the panel.
                    DataObject.tabControl.Tabs[iIndex].AttachedControl.Controls.Add(arrChartControl[iIndex]);
                }
                // Per-item legends sit at 96% from the left, while the combined chart uses 98%.
                Legend objLengend = arrChartControl[iIndex].Legends[0];
                objLengend.Data.TextProps.TextType = TextType.Advanced;
                objLengend.HorizontalMargin = 96;
                objLengend.VerticalMargin = 15;

                RegistryKey keXColor = null;
                RegistryKey keyYColor = null;
                // The title and axis colour keys are opened again for every per-item chart, while
                // the wall and background keys were opened once before the loop.
                keXColor = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                keyYColor = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");

                if (keXColor != null)
                {
                    int iTitlecolor = Convert.ToInt32(keXColor.GetValue("iTitleColor"));
                    // Only the title label made in this pass takes the stored title colour.
                    if (iTitlecolor != 0)
                        objChartLabelM.TextProps.FillEffect.Color = Color.FromArgb(iTitlecolor);
                    else
                        objChartLabelM.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }
                else
                    objChartLabelM.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                if (keyYColor != null)
                {
                    if (Convert.ToInt32(keyYColor.GetValue("iAxisColor")) != 0)
                    {
                        objDateTime.TextProps.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        objNoofLicense.TextProps.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        objTimedate.TextProps.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                        objLengend.Data.TextProps.FillEffect.Color = Color.FromArgb((Convert.ToInt32(keyYColor.GetValue("iAxisColor"))));
                    }
                    else
                    {
                        objDateTime.TextProps.FillEffect.Color = Color.Black;
                        objNoofLicense.TextProps.FillEffect.Color = Color.Black;
                        objTimedate.TextProps.FillEffect.Color = Color.Black;
                        myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        objLengend.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                }
                else
                {
                    objDateTime.TextProps.FillEffect.Color = Color.Black;
                    objNoofLicense.TextProps.FillEffect.Color = Color.Black;
                    objTimedate.TextProps.FillEffect.Color = Color.Black;
                    myChart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    myChart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    objLengend.Data.TextProps.FillEffect.Color = Color.Black;
                }
                // BSuccess is set for each per-item chart that gets this far, even when the
                // combined chart had no data.
                DataObject.BSuccess = true;
                // Scheduled runs apply settings and save an image for each chart as it is
                // finished.
                if (objSchedule != null)
                {
                    if (arrChartControl[iIndex] != null)
                    {
                        arrChartControl[iIndex].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, arrChartControl[iIndex].Charts[0]);
                    }
                    // Every saved image uses the same objSchedule, and nothing in this loop
                    // changes its ImageName between charts.
                    new CommonMethosService().SaveImage(arrChartControl[iIndex], DataObject, objSchedule);
                }
            }
            // One message lists every item without data in the per-item pass.
            if (bNoData && objSchedule == null)
            {
                MessageBoxEx.Show((System.Windows.Forms.IWin32Window)DataObject.ObjSender, "There is no data available based on these  " + strNoDataNames.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, false);
            }
            // Applies settings to each per-item chart from the first per-item slot up to the first
            // empty slot. In a scheduled run, those charts are given the settings a second time.
            for (int iI = iFirstChartIndex; iI < arrChartControl.Length; iI++)
            {
                // The combined chart in slot iStart is outside this pass. It already received its
                // settings before the per-item phase began.
                if (arrChartControl[iI] == null) break;
                arrChartControl[iI].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, arrChartControl[iI].Charts[0]);
            }
            #endregion
            // The array holds the combined chart at iStart and the per-item charts from ITab on.
            // Slots after the last built chart are null, except for a control left by a skipped
            // last pass.
            return arrChartControl;
        }
    }
}
