/*
 * Builds "Unique Users" time-series charts from the selection in DataObject. It first draws one
 * combined chart in the current tab, with one series per selected item, and then one chart per
 * item in new tabs. For each item, a DataContractFlex request copies the base filters, replaces
 * only the iterated dimension, and is sent to GetDataForUniqueUserChart. The returned dtDateTime
 * and UniqueUser rows become X and Y values. Both passes share DataObject flags and lists, the
 * slot-indexed Global.dtExportData and the tab control, and the returned 1001-slot array uses the
 * same slot numbers.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using Microsoft.Win32;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Threading;

namespace SoldeVo
{
    /// <summary>
    /// Charts are rebuilt from DataObject on every call of the schedule overload. Results leave
    /// only through the returned array and through shared state in DataObject and Global, so a
    /// maintainer must keep those slot-indexed structures in step with the array.
    /// </summary>
    public class clsUniqueUserMultipleInOneAndMultiple
    {
        /// <summary>
        /// Reseeded at the start of every build. In colour mode, only items past index 31 draw from
        /// it, so their colours change from one run to the next and cannot be reproduced.
        /// </summary>
        public Random rand;
        private Legend legend;

        /// <summary>
        /// Sets the chart library licence before any chart control is created.
        /// </summary>
        public clsUniqueUserMultipleInOneAndMultiple()
        {
            // Assigned through a static property of the licenser, so every new instance sets it
            // again before any chart control is created in the methods below.
            Xceed.Chart.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
        }

        /// <summary>
        /// Entry point without a schedule. In auto-chart mode, the caller gets a one-element array
        /// whose only slot is null, and the class to run later is left in ChartClsToCall. Otherwise
        /// the full interactive build runs and its 1001-slot array is returned.
        /// </summary>
        public Xceed.Chart.ChartControl[] ContinuousMultiInOneAndMultipleChart(DataObject DataObject)
        {
            // In auto-chart mode only the class to call is recorded, and the real work goes
            // through the overload that takes a schedule.
            if (Global.bAutoChart)
            {
                // This literal is the exact class name. Keep it in step with the class declaration
                // if either one changes.
                DataObject.ChartClsToCall = "clsUniqueUserMultipleInOneAndMultiple";
                // Unlike every other return path, which yields 1001 slots, this array has a single
                // null slot. A caller that indexes it by a tab slot above 0 would go out of range.
                return new Xceed.Chart.ChartControl[1];
            }
            else
            {
                // A null schedule selects the interactive path: the time warnings can be shown,
                // the tab caption is set, and no image name is taken from a schedule.
                return ContinuousMultiInOneAndMultipleChart(DataObject, null);
            }
        }
        /// <summary>
        /// Builds the combined chart in the current tab, then one chart for each selected item in
        /// new tabs. Returns the array of chart controls indexed by tab slot.
        /// </summary>
        public Xceed.Chart.ChartControl[] ContinuousMultiInOneAndMultipleChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // A new Random for each build, so the random colours given to items past index 31
            // differ between builds, even for the same selection.
            rand = new Random();
            // These hold the base filters copied from DataObject according to the selected tab.
            // Any filter left empty is sent empty, and a request whose eight filters are all empty
            // is never sent.
            string strApp = string.Empty;
            string strServer = string.Empty;
            string strUser1 = string.Empty;
            string strHost1 = string.Empty;
            string strAppGroup = string.Empty;
            string strServerGroup = string.Empty;
            string strUserGroup = string.Empty;
            string strHostGroup = string.Empty;
            // strCaption is the selection caption, for example "Features - Servers". strNoData
            // collects the names of items without rows. The three strFooter values are the title
            // parts parsed from the caption.
            string strCaption = string.Empty;
            string strTitle = string.Empty;
            string strNoData = string.Empty;
            string strMultiInOne = string.Empty;
            string strAppDesc1 = string.Empty;
            string strServerDesc1 = string.Empty;
            string strFooterAppServer = string.Empty;
            string strFooterAppServerDesc = string.Empty;
            string strFooterUser = string.Empty;
            // TimeFrame must contain a '-', otherwise strTimeFrame[1] throws.
            string[] strTimeFrame = DataObject.TimeFrame.Split('-');
            // bNoData triggers the no-data message at the end of a pass. bData records that at
            // least one item was plotted, and it gates the legend and colour settings for the
            // combined chart.
            bool bNoData = false;
            bool bData = false;
            // Set again for every item from that item's own row count, so one large item does not
            // turn resampling on for the next one.
            bool bResample = false;
            // Parallel lists: arlappName holds the keys sent in requests, and arlappNameDesc holds
            // the texts used in legends, titles and messages. Every index read from one is also
            // read from the other, so both need the same length, or the second read throws.
            ArrayList arlappName = new ArrayList();
            ArrayList arlappNameDesc = new ArrayList();
            // This instance only carries the time frame until the loops replace it with a fresh
            // request for each item.
            localhost.DataContractFlex objData = new localhost.DataContractFlex();
            // [0] is the text before the first '-', and [1] is the text between that '-' and the
            // next one, if there is one. Any text after a second '-' is not sent.
            objData.StartTimeFrame = strTimeFrame[0].ToString();
            objData.EndTimeFrame = strTimeFrame[1].ToString();
            // One client serves every request of the combined chart. The per-item pass creates a
            // new client for each item.
            localhost.MyServiceClient myservice = new localhost.MyServiceClient();
            // Both lists grow by one entry for each chart built and are never cleared in this
            // method, so entries from earlier calls stay at the front.
            if (DataObject.ArlCreatedDateTime == null)
                DataObject.ArlCreatedDateTime = new ArrayList();
            if (DataObject.ICurrentChartType == null)
                DataObject.ICurrentChartType = new ArrayList();
            // The interval is kept as a bare number, so "60minutes" becomes "60" for the checks
            // below.
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();
            // The FeatureServer tab fills the feature and server names and both group lists, but
            // leaves the user and host filters empty. The Group tab fills all eight. Any other tab
            // name leaves every base filter empty, so only the iterated item filters the request.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                strApp = DataObject.AppName;
                strServer = DataObject.ServerName;
                strAppGroup = DataObject.FSFeatureGroupList;
                strServerGroup = DataObject.FSServerGroupList;
                strAppDesc1 = DataObject.AppNameDesc;
                strServerDesc1 = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
                // On the Group tab, the feature and server names come from the group-specific
                // properties, and the descriptions used for footers come from the matching
                // description properties.
                strApp = DataObject.FeatureNameGroup;
                strServer = DataObject.ServerNameGroup;
                strUser1 = DataObject.UserName;
                strHost1 = DataObject.HostName;
                strAppGroup = DataObject.AppGroup;
                strServerGroup = DataObject.ServerGroup;
                strUserGroup = DataObject.UserGroup;
                strHostGroup = DataObject.HostGroup;
                strAppDesc1 = DataObject.FeatureNameDescGroup;
                strServerDesc1 = DataObject.ServerNameDescGroup;
            }

            // The day count below comes from TimeSpan.Days, which truncates: 1 Jan 00:00 to 2 Jan
            // 12:00 gives Days 1, so no_of_days is 2.
            DateTime dtstartingDate = DataObject.FromDate;
            DateTime dtenddate = DataObject.ToDate;
            // GroupName is used as the validity check and as the source of the footer text, and it
            // is also sent with every request.
            strCaption = DataObject.GroupName;
            //Selection criteria checking
            if (!strCaption.Contains(DataObject.MultipleInOne))
            {
                // For example, the caption "Features - Servers" passes with MultipleInOne
                // "Servers" but fails with "Users". The message is shown only to interactive
                // users; auto-chart runs stop without notice.
                if (!Global.bAutoChart)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
                // Every early exit returns a fresh 1001-slot array with all slots null, which
                // callers can tell apart from a built chart.
                return new Xceed.Chart.ChartControl[1001];
            }

            // If MultipleInOne matches none of these names, both lists stay empty, so neither pass
            // adds a series or a tab. For Users, Hosts and every group kind, the same list serves
            // as both key and description.
            if (DataObject.MultipleInOne == "Features")
            {
                // Features is the only kind with a separate description list, so only feature
                // legends and titles can differ from the keys sent to the service.
                arlappName = DataObject.AppNameList;
                arlappNameDesc = DataObject.AppNameDescList;
                strMultiInOne = "Features";
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                // Servers also have separate key and description lists, read in parallel by index
                // in every loop below.
                arlappName = DataObject.ServerNameList;
                arlappNameDesc = DataObject.ServerNameDescList;
                strMultiInOne = "Servers";
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                arlappName = DataObject.ArlUsers;
                arlappNameDesc = DataObject.ArlUsers;
                strMultiInOne = "Users";
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                arlappName = DataObject.ArlHosts;
                arlappNameDesc = DataObject.ArlHosts;
                strMultiInOne = "Hosts";
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                arlappName = DataObject.AppGroupList;
                arlappNameDesc = DataObject.AppGroupList;
                strMultiInOne = "Feature Groups";
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                arlappName = DataObject.ServerGroupList;
                arlappNameDesc = DataObject.ServerGroupList;
                strMultiInOne = "Server Groups";
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                arlappName = DataObject.UserGroupList;
                arlappNameDesc = DataObject.UserGroupList;
                strMultiInOne = "User Groups";
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                arlappName = DataObject.HostGroupList;
                arlappNameDesc = DataObject.HostGroupList;
                strMultiInOne = "Host Groups";
            }
            // The span is counted inclusively, so a single-day range gives 1 and the 1st to the
            // 31st gives 31.
            int no_of_days = Convert.ToInt32(dtenddate.Subtract(dtstartingDate).Days) + 1;
            // All three return flags start false. BReturn becomes true only when the user declines
            // the time warning, and the other two are set false again once a chart is built.
            DataObject.BFirstChartReturn = false;
            DataObject.BSecondChartReturn = false;
            DataObject.BReturn = false;
            // The slow-chart warning is only shown for interactive runs; scheduled runs pass a
            // schedule object and skip it.
            if (objSchedule == null)
            {
                // When BMoreThanTenThousand is set, the warning is skipped completely, so the
                // build goes ahead without asking.
                if ((!DataObject.BMoreThanTenThousand))
                {
                    // Starts as No so that an unanswered dialog counts as a refusal. Whenever Flag
                    // stays true, a Show call below has replaced this value.
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.DialogResult.No;
                    bool Flag = true;
                    // The question is only asked for year presets at minute intervals. Every other
                    // combination clears Flag and goes ahead without asking.
                    if (DataObject.StrInterval == "60")
                    {
                        // The preset names are compared exactly and case-sensitively, so, for
                        // example, "this year" would not trigger the question.
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            // The point counts in these messages are fixed text for each interval
                            // and are not computed from the selected range.
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            // A 60-minute interval with any other preset clears Flag, so the build
                            // continues without a question.
                            Flag = false;
                        }

                    }
                    else if (DataObject.StrInterval == "30")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else if (DataObject.StrInterval == "20")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else if (DataObject.StrInterval == "10")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else if (DataObject.StrInterval == "6")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else
                    {
                        // Any interval other than these five, including "1 week", "1 month" and "1
                        // year", never triggers the warning.
                        Flag = false;
                    }
                    // Flag is true only when one of the five questions above was shown and
                    // answered.
                    if (Flag == true)
                    {
                        // Anything other than Yes, including closing the dialog, cancels the run
                        // and sets BReturn for the caller.
                        if (dialog == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The wait cursor is set here and is not restored anywhere in this
                            // method.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        }
                        else
                        {
                            DataObject.BReturn = true;
                            return new Xceed.Chart.ChartControl[1001];
                        }
                    }
                }
            }
            // i is reused as the scan index for both parts of the caption and again in the second
            // pass.
            int i = 0;
            try
            {
                // Finds the first '-' in the caption. If there is none, the index runs past the
                // end and the throw is swallowed by the empty catch below, leaving the footer
                // parts empty.
                while (strCaption[i].ToString() != "-")
                {
                    i++;
                }

                // Substring(0, i) keeps the space before the '-', which is why these literals end
                // in a space. For "Servers - Features", i stops at 8 and the part is "Servers ".
                // Only server, server group, feature and feature group first parts set the main
                // footer; any other first part leaves it empty.
                if (strCaption.Substring(0, i) == "Servers ")
                {
                    // A comma in the description switches to the plural label: "s1" gives "Server:
                    // s1", and "s1, s2" gives "Servers: s1, s2".
                    if (strServerDesc1.IndexOf(",") == -1)
                    {
                        strFooterAppServer = "Server: " + strServerDesc1;
                    }
                    else
                    {
                        strFooterAppServer = "Servers: " + strServerDesc1;
                    }
                }
                else if (strCaption.Substring(0, i) == "Server Groups ")
                {
                    // Group titles are read from DataObject rather than from the local
                    // descriptions. A null title throws here, which the empty catch below turns
                    // into an empty footer.
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServer = "Server Group: " + DataObject.ServerGroupTitle;
                    }
                    else
                    {
                        strFooterAppServer = "Server Groups: " + DataObject.ServerGroupTitle;
                    }
                }
                else if (strCaption.Substring(0, i) == "Features ")
                {
                    // Uses the feature description taken from the selected tab, with the same
                    // one-or-many comma rule as the servers.
                    if (strAppDesc1.IndexOf(",") == -1)
                    {
                        strFooterAppServer = "Feature: " + strAppDesc1;
                    }
                    else
                    {
                        strFooterAppServer = "Features: " + strAppDesc1;
                    }
                }
                else if (strCaption.Substring(0, i) == "Feature Groups ")
                {
                    if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServer = "Feature Group: " + DataObject.AppGroupTitle;
                    }
                    else
                    {
                        strFooterAppServer = "Feature Groups: " + DataObject.AppGroupTitle;
                    }
                }
                // Skips the '-' and the space after it, so "Features - Servers" leaves "Servers".
                i = i + 2;
                // The caption has the form "A - B" or "A - B - C". The first part picks the main
                // footer, the middle part adds a second footer, and a trailing user or host part
                // adds a third.
                string refstrCaption = strCaption.Substring(i, strCaption.Length - i);
                // A '-' in the remainder means a three-part caption. Without one, the remainder is
                // compared whole against all eight dimension names further down.
                if (refstrCaption.Contains("-"))
                {
                    i = 0;
                    // For a remainder of "Servers - Users", this scan stops at index 8, and the
                    // middle part is "Servers ".
                    while (refstrCaption[i].ToString() != "-")
                    {
                        i++;
                    }
                    // Only the four feature and server kinds produce a middle footer. A user or
                    // host middle part adds nothing at this step.
                    if (refstrCaption.Substring(0, i) == "Servers ")
                    {
                        if (strServerDesc1.IndexOf(",") == -1)
                        {
                            strFooterAppServerDesc = " - Server: " + strServerDesc1;
                        }
                        else
                        {
                            strFooterAppServerDesc = " - Servers: " + strServerDesc1;
                        }
                    }
                    else if (refstrCaption.Substring(0, i) == "Server Groups ")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            strFooterAppServerDesc = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            strFooterAppServerDesc = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (refstrCaption.Substring(0, i) == "Features ")
                    {
                        if (strAppDesc1.IndexOf(",") == -1)
                        {
                            strFooterAppServerDesc = " - Feature: " + strAppDesc1;
                        }
                        else
                        {
                            strFooterAppServerDesc = " - Features: " + strAppDesc1;
                        }
                    }
                    else if (refstrCaption.Substring(0, i) == "Feature Groups ")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            strFooterAppServerDesc = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            strFooterAppServerDesc = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    // The remainder keeps its leading '-', which is why the comparisons below
                    // include "- ".
                    refstrCaption = refstrCaption.Substring(i, refstrCaption.Length - i);
                    // The whole remainder is compared, so a caption with a fourth part, such as "-
                    // Users - Hosts", matches none of these and leaves strFooterUser empty.
                    if (refstrCaption == "- Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            // User and host titles come from DataObject's title properties, with
                            // the same comma rule deciding between singular and plural labels.
                            strFooterUser = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            strFooterUser = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (refstrCaption == "- User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            strFooterUser = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            strFooterUser = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (refstrCaption == "- Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            strFooterUser = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            strFooterUser = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (refstrCaption == "- Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            strFooterUser = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            strFooterUser = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                }
                else if (refstrCaption == "Servers")
                {
                    // For two-part captions, the second part alone supplies the only extra footer,
                    // and all eight kinds are accepted here.
                    if (strServerDesc1.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Server: " + strServerDesc1;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Servers: " + strServerDesc1;
                    }
                }
                else if (refstrCaption == "Server Groups")
                {
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Server Group: " + DataObject.ServerGroupTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                }
                else if (refstrCaption == "Features")
                {
                    if (strAppDesc1.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Feature: " + strAppDesc1;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Features: " + strAppDesc1;
                    }
                }
                else if (refstrCaption == "Feature Groups")
                {
                    if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Feature Group: " + DataObject.AppGroupTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                }
                else if (refstrCaption == "Users")
                {
                    // The user, host and group cases below are reached only with two-part
                    // captions, because three-part captions take the branch above.
                    if (DataObject.UserNameTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - User: " + DataObject.UserNameTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Users: " + DataObject.UserNameTitle;
                    }
                }
                else if (refstrCaption == "User Groups")
                {
                    if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - User Group: " + DataObject.UserGroupTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                }
                else if (refstrCaption == "Hosts")
                {
                    if (DataObject.HostNameTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Host: " + DataObject.HostNameTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Hosts: " + DataObject.HostNameTitle;
                    }
                }
                else if (refstrCaption == "Host Groups")
                {
                    if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Host Group: " + DataObject.HostGroupTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
            }
            catch
            {
            }
            // With new-tab mode off the combined chart reuses slot 0; otherwise it uses the
            // current tab, with ITab treated as one-based.
            int iCountOftabs = 0;
            if (DataObject.BNewChartinNewtabChecked)
            {
                iCountOftabs = DataObject.ITab;
                // With ITab 3, the combined chart goes into slot 2. ITab 1 gives slot 0, the same
                // slot used when new-tab mode is off.
                iCountOftabs = iCountOftabs - 1;
            }
            // Slots 0 to 1000. The per-item pass checks its last index against this limit before
            // writing.
            Xceed.Chart.ChartControl[] chartControls = new Xceed.Chart.ChartControl[1001];
            // chartControls is replaced here by whatever RemoveTabItem returns, and the slot used
            // next is expected to be non-null.
            chartControls = new CommonMethosService().RemoveTabItem(chartControls, DataObject);
            // A blank image name gets a default built from the dimension, such as
            // "MultiFeaturesInOne". A name that is not blank is kept.
            if (objSchedule != null)
            {
                if (objSchedule.ImageName.Trim().Equals(string.Empty))
                {
                    objSchedule.ImageName = "Multi" + DataObject.MultipleInOne + "InOne";
                }
            }
            if (objSchedule == null)
            {
                if (DataObject.tabControl != null)
                {
                    // Only interactive runs with a tab control rename the tab. The same text also
                    // names the export table for this slot further down.
                    DataObject.tabControl.Tabs[iCountOftabs].Text = "Multi" + DataObject.MultipleInOne + "InOne";
                }
            }
            // Clear removes whatever the slot showed before, so a rerun into the same tab starts
            // from an empty chart instead of adding series to the old one.
            chartControls[iCountOftabs].Clear();
            chartControls[iCountOftabs].Settings.RenderDevice = Xceed.Chart.GraphicsCore.RenderDevice.GDIPlus;

            // "<Unassigned>" is changed to plain text first, because the escaping below would
            // otherwise show the angle brackets literally.
            if (strFooterAppServer.Contains("<Unassigned>"))
            {
                strFooterAppServer = strFooterAppServer.Replace("<Unassigned>", "Unassigned");
            }
            if (strFooterAppServerDesc.Contains("<Unassigned>"))
            {
                strFooterAppServerDesc = strFooterAppServerDesc.Replace("<Unassigned>", "Unassigned");
            }
            if (strFooterUser.Contains("<Unassigned>"))
            {
                strFooterUser = strFooterUser.Replace("<Unassigned>", "Unassigned");
            }
            // For example, "Unique Users - Features: A, B - Server: S1 - User: u1". Empty footer
            // parts contribute nothing, so a caption with no footers gives "Unique Users - ".
            strTitle = "Unique Users - " + strFooterAppServer + strFooterAppServerDesc + strFooterUser;

            // Ranges of two days or less have time-of-day axis labels, so the dates go into the
            // title instead.
            if (no_of_days <= 2)
            {
                // The ";<br/>" marker is reshaped below: ";<" becomes "<", escaping turns "<br/>"
                // into an entity, and the final replace brings it back as the one real line break.
                strTitle = strTitle + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString();
            }
            Xceed.Chart.Standard.ChartLabel labels = new Xceed.Chart.Standard.ChartLabel();
            // Tidies up separators left when a footer part is empty; ";<" becomes "<" so the line
            // break follows the text directly.
            strTitle = strTitle.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<");
            // The header is rendered as HTML, so reserved characters are escaped. The '&' is
            // replaced first so that the entities added after it are not escaped twice.
            strTitle = strTitle.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
            // Restores the one line break that the title is meant to keep after escaping.
            strTitle = strTitle.Replace("&lt;br/&gt;", "<br/>");
            // AddHeader returns the label that is actually shown. Its colour is set again near the
            // end of the combined pass once it is known whether any data arrived.
            labels = chartControls[iCountOftabs].Labels.AddHeader(strTitle);
            labels.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
            labels.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
            labels.TextProps.Backplane.Visible = false;
            labels.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
            // This default title colour stays only when no item returns data. Otherwise, the
            // registry block after the loops sets the colour again.
            labels.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
            // Titles over 120 characters get a smaller vertical margin.
            if (strTitle.Length > 120)
            {
                labels.HorizontalMargin = 10;
                labels.VerticalMargin = 1;
            }
            else
            {
                labels.HorizontalMargin = 10;
                labels.VerticalMargin = 3;
            }
            // The control text is fixed. The dimension appears in the tab caption and the title
            // instead.
            chartControls[iCountOftabs].Text = "Unique Users";
            // Axes and walls are configured on the control's first chart, and the loops below add
            // every series to this same chart.
            Chart chart = chartControls[iCountOftabs].Charts[0];
            chart.MarginMode = MarginMode.Percentage;
            chart.Margins = new RectangleF(15, 12, 70, 70);
            // The depth axis is hidden, so only the X and Y axes show labels.
            chart.Axis(StandardAxis.Depth).Visible = false;
            // Grid colours and patterns come from DataObject here. The per-item charts use fixed
            // WhiteSmoke dotted lines instead.
            chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = DataObject.strYAxisColor;
            chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = DataObject.strXAxisColor;
            chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = DataObject.strYAxisPattern;
            chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = DataObject.strXAxisPattern;
            chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
            chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.CustomStep;
            chart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.5f;
            chart.Axis(StandardAxis.PrimaryX).MinorTickLength = 1f;
            chart.Axis(StandardAxis.PrimaryY).NumericScale.MinorTickCount = 1;
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
            // The axis limits are OLE Automation dates, the same units as the X values added
            // below, so both sides must stay in ToOADate form.
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtstartingDate.ToOADate();
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = dtenddate.ToOADate();
            // Custom-step mode makes the CustomStep values below set the major tick spacing. The
            // monthly rule switches to month ticks instead.
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.CustomStep;
            // Default major step of 4 days 4 hours, used only if none of the range rules below
            // match.
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(4, 4, 0, 0).ToString());
            // Keeps the end of the axis at ToDate instead of rounding it up to the next tick.
            chart.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
            chart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.FormatSimple;

            // The current thread culture decides the label formats: its short date pattern by
            // default, and its short time pattern for ranges of two days or fewer.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            string dateformat = culture.DateTimeFormat.ShortDatePattern;
            string timeformat = culture.DateTimeFormat.ShortTimePattern; 

            chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = dateformat;
            // White gradients are set first, so any colour the registry does not supply stays
            // white.
            chartControls[iCountOftabs].Background.FillEffect.SetGradient(GradientStyle.Vertical, GradientVariant.Variant1, Color.White, Color.White);
            chart.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.ForwardDiagonal, Color.White, Color.White);
            chart.Wall(ChartWallType.Bottom).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.ForwardDiagonal, Color.White, Color.White);
            chart.Wall(ChartWallType.Side).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.ForwardDiagonal, Color.White, Color.White);
            // A missing key returns null and selects white. Stored values are packed ARGB
            // integers, so the top byte of a stored value is the alpha channel.
            RegistryKey rkWallsColor = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            RegistryKey rkWallsColor1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            RegistryKey rkSurroundingsColor = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            RegistryKey rkSurroundingsColor1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            // A stored colour of 0, or a missing key, falls back to white. A real colour packed as
            // 0 therefore cannot be chosen.
            if (rkWallsColor != null)
            {
                // Convert.ToInt32 turns a missing value into 0, which takes the white branch.
                int iWallBg = Convert.ToInt32(rkWallsColor.GetValue("iChartBegin"));
                if (iWallBg != 0)
                {
                    Color ClrIDown = Color.FromArgb(iWallBg);
                    chart.Wall(ChartWallType.Back).FillEffect.BeginColor = ClrIDown;
                    chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = ClrIDown;
                    chart.Wall(ChartWallType.Side).FillEffect.BeginColor = ClrIDown;
                }
                else
                {
                    chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Side).FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                chart.Wall(ChartWallType.Side).FillEffect.BeginColor = Color.White;
            }
            // The begin and end colours form the gradient on the back, bottom and side walls, and
            // each end falls back to white on its own.
            if (rkWallsColor1 != null)
            {
                int iWallBg = Convert.ToInt32(rkWallsColor1.GetValue("iChartEnd"));
                if (iWallBg != 0)
                {
                    Color ClrIUp = Color.FromArgb(iWallBg);
                    chart.Wall(ChartWallType.Back).FillEffect.EndColor = ClrIUp;
                    chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = ClrIUp;
                    chart.Wall(ChartWallType.Side).FillEffect.EndColor = ClrIUp;
                }
                else
                {
                    chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Side).FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                chart.Wall(ChartWallType.Side).FillEffect.EndColor = Color.White;
            }
            // The surroundings colours apply to the control background outside the walls, with the
            // same rule that 0 means white.
            if (rkSurroundingsColor != null)
            {
                int iStructureBg = Convert.ToInt32(rkSurroundingsColor.GetValue("iChartSurrBegin"));
                if (iStructureBg != 0)
                {
                    Color ClrTopSedebg = Color.FromArgb(iStructureBg);
                    chartControls[iCountOftabs].Background.FillEffect.BeginColor = ClrTopSedebg;
                }
                else
                {
                    chartControls[iCountOftabs].Background.FillEffect.BeginColor = Color.White;
                }
            }
            else
            {
                chartControls[iCountOftabs].Background.FillEffect.BeginColor = Color.White;
            }
            if (rkSurroundingsColor1 != null)
            {
                int iStructureBg = Convert.ToInt32(rkSurroundingsColor1.GetValue("iChartSurrEnd"));
                if (iStructureBg != 0)
                {
                    Color ClrTopSedebg1 = Color.FromArgb(iStructureBg);
                    chartControls[iCountOftabs].Background.FillEffect.EndColor = ClrTopSedebg1;
                }
                else
                {
                    chartControls[iCountOftabs].Background.FillEffect.EndColor = Color.White;
                }
            }
            else
            {
                chartControls[iCountOftabs].Background.FillEffect.EndColor = Color.White;
            }
            // The first matching rule wins. The one-day interval and weekly rules apply only to
            // shorter ranges, and longer ones fall through to the day-count steps.
            if (DataObject.BOneDayInterval && no_of_days <= 32)
            {
                // For example, 20 days with a one-day interval get a 1-day step. Without a one-day
                // interval, the same range reaches the 16-to-31-day rule and gets a 3-day step.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
            }
            else if (DataObject.StrInterval == "1 week" && no_of_days <= 180)
            {
                // A weekly interval over 181 days or more skips this rule and takes a day-count
                // step instead, for example 31 days for a full year.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
            }
            else if (DataObject.StrInterval == "1 month")
            {
                // Monthly data uses calendar-month ticks rather than a fixed day step, so the
                // ticks stay on month boundaries.
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                // The label format shows the month and year only, and the tick step is one
                // calendar month.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Months;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MonthsStep = 1;
            }
            else if (DataObject.StrInterval == "1 year")
            {
                // Year-only labels with a fixed step of 365 days.
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
            }
            else if (no_of_days > 300)
            {
                // Day-count rules, first match wins: over 300 days gives 31; 150 to 300 gives 30;
                // 100 to 149 gives 15; 50 to 99 gives 10; 32 to 49 gives 5; 16 to 31 gives 3; 9 to
                // 15 gives 2; 3 to 8 gives 1. Two days or fewer gives a 2-hour step.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(31, 0, 0, 0).ToString());
            }
            else if (no_of_days <= 300 && no_of_days >= 150)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
            }
            else if (no_of_days >= 100 && no_of_days < 150)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
            }
            else if (no_of_days < 100 && no_of_days >= 50)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
            }
            else if (no_of_days < 50 && no_of_days > 31)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
            }
            else if (no_of_days <= 31 && no_of_days > 15)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
            }
            else if (no_of_days <= 15 && no_of_days >= 9)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
            }
            else if (no_of_days < 9 && no_of_days > 2)
            {
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
            }
            else if (no_of_days <= 2)
            {
                // Time-of-day labels go with the date range that was added to the title for such
                // short ranges.
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = timeformat;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
            }
            chart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
            // Labels are rotated 45 degrees and right-aligned, so that long date texts do not run
            // into each other.
            chart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
            chart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
            chart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
            chart.Axis(StandardAxis.PrimaryX).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
            chart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
            chart.Axis(StandardAxis.PrimaryY).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
            Xceed.Chart.Standard.ChartLabel columnChartTailLabel = new Xceed.Chart.Standard.ChartLabel();
            // The X axis caption is added as a free label rather than as an axis title, so its
            // position comes only from the margins below.
            columnChartTailLabel.Text = "Date Time";
            columnChartTailLabel.HorizontalMargin = 50;
            columnChartTailLabel.VerticalMargin = 97;
            columnChartTailLabel.TextProps.HorzAlign = HorzAlign.Left;
            columnChartTailLabel.TextProps.Backplane.Visible = false;
            columnChartTailLabel.TextProps.VertAlign = VertAlign.Bottom;
            columnChartTailLabel.TextProps.Font = new Font("Arial", 10);
            columnChartTailLabel.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
            chartControls[iCountOftabs].Labels.Add(columnChartTailLabel);

            Xceed.Chart.Standard.ChartLabel ChartLabelTail = new Xceed.Chart.Standard.ChartLabel();
            // The Y axis caption is rotated 90 degrees. The second VertAlign assignment below
            // replaces the first.
            ChartLabelTail.Text = "Users";
            ChartLabelTail.HorizontalMargin = 10;
            ChartLabelTail.VerticalMargin = 50;
            ChartLabelTail.TextProps.HorzAlign = HorzAlign.Left;
            ChartLabelTail.TextProps.Backplane.Visible = false;
            ChartLabelTail.TextProps.VertAlign = VertAlign.Bottom;
            ChartLabelTail.TextProps.Font = new Font("Arial", 10);
            ChartLabelTail.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
            ChartLabelTail.TextProps.Orientation = 90;
            ChartLabelTail.TextProps.VertAlign = VertAlign.Center;
            chartControls[iCountOftabs].Labels.Add(ChartLabelTail);
            Xceed.Chart.Standard.ChartLabel InfinityHeaderTailLabel = new Xceed.Chart.Standard.ChartLabel();
            // The stamp is the local time at build, formatted by the current culture.
            InfinityHeaderTailLabel.Text = "Created On: " + DateTime.Now.ToString();
            InfinityHeaderTailLabel.HorizontalMargin = 10;
            InfinityHeaderTailLabel.VerticalMargin = 100;
            InfinityHeaderTailLabel.TextProps.HorzAlign = HorzAlign.Center;
            InfinityHeaderTailLabel.TextProps.Backplane.Visible = false;
            InfinityHeaderTailLabel.TextProps.VertAlign = VertAlign.Top;
            InfinityHeaderTailLabel.TextProps.FillEffect.Color = Color.Black;
            InfinityHeaderTailLabel.TextProps.Font = new Font("Arial", 10);
            InfinityHeaderTailLabel.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;

            if (DataObject.BShowDateTime)
            {
                // The label is added to the chart only when BShowDateTime is set. The object is
                // still kept in ArlCreatedDateTime below either way.
                chartControls[iCountOftabs].Labels.Add(InfinityHeaderTailLabel);
                // strCreatedDateTimeInMove is indexed by tab slot and marks whether that chart
                // carries the "Created On" label.
                DataObject.strCreatedDateTimeInMove[iCountOftabs] = "true";
            }
            else
            {
                DataObject.strCreatedDateTimeInMove[iCountOftabs] = null;
            }
            // The label is recorded even when it is hidden, so ArlCreatedDateTime and
            // ICurrentChartType grow by one entry for each chart built.
            DataObject.ArlCreatedDateTime.Add(InfinityHeaderTailLabel);
            // The chart type is recorded in the same order, so index n in both lists refers to the
            // same chart.
            DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
            // Both arrays are sized to the item count. Entries for skipped or empty items stay
            // null, and only one of the two arrays is filled, depending on the fill setting.
            LineSeries[] chartLine = new LineSeries[arlappName.Count];
            AreaSeries[] chartLine1 = new AreaSeries[arlappName.Count];

            DataSet dtaAppRate = null;

            // A fresh export table replaces whatever the slot held before, so only this build's
            // rows are exported for the combined chart.
            Global.dtExportData[iCountOftabs] = new System.Data.DataTable();

            Global.dtExportData[iCountOftabs].TableName = "Multi" + DataObject.MultipleInOne + "InOne";

            // A line series is built when the fill effect is off and an area series when it is on.
            // Apart from the series type, the two loops do the same work.
            if (!DataObject.BFillEffectChecked)
            {
                // Line-series loop. iCount indexes the item lists, the series array and the colour
                // table at the same time.
                for (int iCount = 0; iCount < arlappName.Count; iCount++)
                {
                    dtaAppRate = new DataSet();
                    objData = new localhost.DataContractFlex();
                    objData.StartTimeFrame = strTimeFrame[0].ToString();
                    objData.EndTimeFrame = strTimeFrame[1].ToString();
                    // All filters are reset from the base selection on every pass, and then only
                    // the dimension being iterated is replaced by the current item.
                    objData.AppName = strApp;
                    objData.ServerName = strServer;
                    objData.UserName = strUser1;
                    objData.HostName = strHost1;
                    objData.AppGroup = strAppGroup;
                    objData.ServerGroup = strServerGroup;
                    objData.UserGroup = strUserGroup;
                    objData.HostGroup = strHostGroup;
                    // The caption is sent as well, so the service receives the same selection text
                    // that decided the footers.
                    objData.GroupName = strCaption;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.MinDate = dtstartingDate;
                    objData.MaxDate = dtenddate;
                    objData.Interval = DataObject.StrInterval;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    // The concurrent-usage flag is passed through unchanged on every request.
                    objData.ConcurrentUsage = DataObject.BConcurrentUsage;
                    // Only one filter is overwritten. For "Features" on the FeatureServer tab, the
                    // server filter keeps its base value, so every series is also narrowed by that
                    // server selection.
                    if (strMultiInOne == "Features")
                    {
                        objData.AppName = arlappName[iCount].ToString();
                    }
                    else if (strMultiInOne == "Feature Groups")
                    {
                        objData.AppGroup = arlappName[iCount].ToString();
                    }
                    else if (strMultiInOne == "Servers")
                    {
                        objData.ServerName = arlappName[iCount].ToString();
                    }
                    else if (strMultiInOne == "Server Groups")
                    {
                        objData.ServerGroup = arlappName[iCount].ToString();
                    }
                    else if (strMultiInOne == "Users")
                    {
                        objData.UserName = arlappName[iCount].ToString();
                    }
                    else if (strMultiInOne == "User Groups")
                    {
                        objData.UserGroup = arlappName[iCount].ToString();
                    }
                    else if (strMultiInOne == "Hosts")
                    {
                        objData.HostName = arlappName[iCount].ToString();
                    }
                    else if (strMultiInOne == "Host Groups")
                    {
                        objData.HostGroup = arlappName[iCount].ToString();
                    }
                    // Items whose filters are all empty are skipped without a request or a series.
                    if (objData.AppName != string.Empty || objData.ServerName != string.Empty || objData.UserName != string.Empty || objData.HostName != string.Empty || objData.AppGroup != string.Empty || objData.ServerGroup != string.Empty || objData.UserGroup != string.Empty || objData.HostGroup != string.Empty)
                    {
                        // No try block surrounds this call, so a service exception leaves the
                        // method at this point. Every answer must contain a first table, because
                        // Tables[0] is read immediately.
                        dtaAppRate = myservice.GetDataForUniqueUserChart(objData);
                        // Items with no rows are collected as quoted, comma-separated names for a
                        // single message at the end.
                        if (dtaAppRate.Tables[0].Rows.Count <= 0)
                        {
                            bNoData = true;
                            // Two items without rows give "'A',  'B'": each name in single quotes,
                            // joined by a comma and two spaces.
                            if (strNoData.ToString() == string.Empty)
                                strNoData = "'" + arlappNameDesc[iCount].ToString() + "'";
                            else
                                strNoData = strNoData + ",  '" + arlappNameDesc[iCount].ToString() + "'";
                        }
                        else
                        {
                            // Every item's rows are merged into a single export table for the
                            // combined chart.
                            Global.dtExportData[iCountOftabs].Merge(dtaAppRate.Tables[0]);
                            if (!DataObject.BNewChartinNewtabChecked)
                            {
                                // In single-tab mode the drill-down list is cleared before each
                                // insert, so only the last plotted item is kept.
                                DataObject.DrillDownInfoList.Clear();
                            }
                            // Insert uses the slot index, so in new-tab mode each plotted item is
                            // placed at that index in front of the one inserted before it.
                            DataObject.DrillDownInfoList.Insert(iCountOftabs, objData);

                            // Set before the maximum is computed, so an item counts as plotted
                            // even if that computation fails.
                            bData = true;
                            long UniqueUser = 0;
                            try
                            {
                                // Compute returns DBNull when the column has no values, and
                                // Convert.ToInt64 then throws. The value stays 0, and the step
                                // falls back to 1.
                                UniqueUser = Convert.ToInt64(dtaAppRate.Tables[0].Compute("max(UniqueUser)", ""));
                            }
                            catch (Exception err)
                            {
                                CGlobalLogging.Error("Error2", err.Source + " " + err.StackTrace + " " + err.Message);
                            }
                            if (UniqueUser >= 10)
                            {
                                // Aims for about ten Y steps; the axis maximum here is the chart's
                                // current value, not UniqueUser.
                                chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                            }
                            else
                            {
                                chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                            }
                            // Series are added in item order. A series' position therefore equals
                            // the number of items plotted before it, which differs from iCount
                            // once items have been skipped.
                            chartLine[iCount] = (LineSeries)chart.Series.Add(SeriesType.Line);
                            chartLine[iCount].DataLabels.Mode = DataLabelsMode.None;
                            chartLine[iCount].LineStyle = LineSeriesStyle.Straight;
                            chartLine[iCount].InflateMargins = false;
                            // Markers stay hidden here, so the marker colours and shapes below are
                            // seen only where markers are turned on.
                            chartLine[iCount].Markers.Visible = false;

                            if (DataObject.BColorOn)
                            {
                                // Items 0 to 31 get fixed colours and marker shapes. Later items
                                // get random colours, drawn separately for each property, so the
                                // line and its legend swatch may differ.
                                switch (iCount)
                                {
                                    #region switch cases for Legend

                                    // Each case sets the line, fill, default fill and marker
                                    // colours to one named colour and picks a marker shape. Cases
                                    // 0 to 9 use marker width 0.5, and cases 10 to 31 use width 1.
                                    case 0:
                                        chartLine[iCount].LineBorder.Color = Color.DodgerBlue;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.DodgerBlue);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.DodgerBlue);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.DodgerBlue);
                                        chartLine[iCount].Markers.Border.Color = Color.DodgerBlue;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 1:
                                        chartLine[iCount].LineBorder.Color = Color.Violet;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Violet);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Violet);
                                        chartLine[iCount].Markers.Border.Color = Color.Violet;
                                        chartLine[iCount].Markers.Style = PointStyle.Cross;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 2:
                                        chartLine[iCount].LineBorder.Color = Color.Tomato;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Tomato);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Tomato);
                                        chartLine[iCount].Markers.Border.Color = Color.Tomato;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 3:
                                        chartLine[iCount].LineBorder.Color = Color.Teal;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Teal);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Teal);
                                        chartLine[iCount].Markers.Border.Color = Color.Teal;
                                        chartLine[iCount].Markers.Style = PointStyle.HorizontalDash;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 4:
                                        chartLine[iCount].LineBorder.Color = Color.SteelBlue;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.SteelBlue);
                                        chartLine[iCount].Markers.Border.Color = Color.SteelBlue;
                                        chartLine[iCount].Markers.Style = PointStyle.VerticalDash;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 5:
                                        chartLine[iCount].LineBorder.Color = Color.SpringGreen;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.SpringGreen);
                                        chartLine[iCount].Markers.Border.Color = Color.SpringGreen;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 6:
                                        chartLine[iCount].LineBorder.Color = Color.SlateGray;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.SlateGray);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.SlateGray);
                                        chartLine[iCount].Markers.Border.Color = Color.SlateGray;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 7:
                                        chartLine[iCount].LineBorder.Color = Color.Sienna;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Sienna);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Sienna);
                                        chartLine[iCount].Markers.Border.Color = Color.Sienna;
                                        chartLine[iCount].Markers.Style = PointStyle.Ellipse;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 8:
                                        chartLine[iCount].LineBorder.Color = Color.SandyBrown;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.SandyBrown);
                                        chartLine[iCount].Markers.Border.Color = Color.SandyBrown;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 9:
                                        chartLine[iCount].LineBorder.Color = Color.Purple;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Purple);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Purple);
                                        chartLine[iCount].Markers.Border.Color = Color.Purple;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 0.5f;
                                        break;
                                    case 10:
                                        chartLine[iCount].LineBorder.Color = Color.Plum;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Plum);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Plum);
                                        chartLine[iCount].Markers.Border.Color = Color.Plum;
                                        chartLine[iCount].Markers.Style = PointStyle.VerticalDash;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 11:
                                        chartLine[iCount].LineBorder.Color = Color.Pink;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Pink);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Pink);
                                        chartLine[iCount].Markers.Border.Color = Color.Pink;
                                        chartLine[iCount].Markers.Style = PointStyle.Star;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 12:
                                        chartLine[iCount].LineBorder.Color = Color.PeachPuff;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.PeachPuff);
                                        chartLine[iCount].Markers.Border.Color = Color.PeachPuff;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 13:
                                        // Item 13 shares item 2's colour and differs from it only
                                        // by marker shape.
                                        chartLine[iCount].LineBorder.Color = Color.Tomato;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Tomato);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Tomato);
                                        chartLine[iCount].Markers.Border.Color = Color.Tomato;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 14:
                                        chartLine[iCount].LineBorder.Color = Color.PaleTurquoise;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.PaleTurquoise);
                                        chartLine[iCount].Markers.Border.Color = Color.PaleTurquoise;
                                        chartLine[iCount].Markers.Style = PointStyle.Star;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 15:
                                        chartLine[iCount].LineBorder.Color = Color.PaleGoldenrod;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.PaleGoldenrod);
                                        chartLine[iCount].Markers.Border.Color = Color.PaleGoldenrod;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 16:
                                        chartLine[iCount].LineBorder.Color = Color.OrangeRed;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.OrangeRed);
                                        chartLine[iCount].Markers.Border.Color = Color.OrangeRed;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 17:
                                        chartLine[iCount].LineBorder.Color = Color.Orange;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Orange);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Orange);
                                        chartLine[iCount].Markers.Border.Color = Color.Orange;
                                        chartLine[iCount].Markers.Style = PointStyle.Star;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 18:
                                        chartLine[iCount].LineBorder.Color = Color.OliveDrab;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.OliveDrab);
                                        chartLine[iCount].Markers.Border.Color = Color.OliveDrab;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 19:
                                        chartLine[iCount].LineBorder.Color = Color.OldLace;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.OldLace);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.OldLace);
                                        chartLine[iCount].Markers.Border.Color = Color.OldLace;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 20:
                                        chartLine[iCount].LineBorder.Color = Color.Moccasin;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Moccasin);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Moccasin);
                                        chartLine[iCount].Markers.Border.Color = Color.Moccasin;
                                        chartLine[iCount].Markers.Style = PointStyle.Star;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 21:
                                        chartLine[iCount].LineBorder.Color = Color.MintCream;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.MintCream);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.MintCream);
                                        chartLine[iCount].Markers.Border.Color = Color.MintCream;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 22:
                                        chartLine[iCount].LineBorder.Color = Color.MidnightBlue;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.MidnightBlue);
                                        chartLine[iCount].Markers.Border.Color = Color.MidnightBlue;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 23:
                                        chartLine[iCount].LineBorder.Color = Color.MediumTurquoise;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.MediumTurquoise);
                                        chartLine[iCount].Markers.Border.Color = Color.MediumTurquoise;
                                        chartLine[iCount].Markers.Style = PointStyle.Star;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 24:
                                        chartLine[iCount].LineBorder.Color = Color.Magenta;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Magenta);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Magenta);
                                        chartLine[iCount].Markers.Border.Color = Color.Magenta;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 25:
                                        chartLine[iCount].LineBorder.Color = Color.Lime;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Lime);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Lime);
                                        chartLine[iCount].Markers.Border.Color = Color.Lime;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 26:
                                        chartLine[iCount].LineBorder.Color = Color.Goldenrod;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Goldenrod);
                                        chartLine[iCount].Markers.Border.Color = Color.Goldenrod;
                                        chartLine[iCount].Markers.Style = PointStyle.Star;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 27:
                                        chartLine[iCount].LineBorder.Color = Color.Gainsboro;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Gainsboro);
                                        chartLine[iCount].Markers.Border.Color = Color.Gainsboro;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 28:
                                        chartLine[iCount].LineBorder.Color = Color.DarkViolet;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.DarkViolet);
                                        chartLine[iCount].Markers.Border.Color = Color.DarkViolet;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 29:
                                        chartLine[iCount].LineBorder.Color = Color.DarkOrchid;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.DarkOrchid);
                                        chartLine[iCount].Markers.Border.Color = Color.DarkOrchid;
                                        chartLine[iCount].Markers.Style = PointStyle.Star;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 30:
                                        chartLine[iCount].LineBorder.Color = Color.Chocolate;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Chocolate);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Chocolate);
                                        chartLine[iCount].Markers.Border.Color = Color.Chocolate;
                                        chartLine[iCount].Markers.Style = PointStyle.Triangle;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    case 31:
                                        chartLine[iCount].LineBorder.Color = Color.Red;
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.Red);
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Red);
                                        chartLine[iCount].Markers.Border.Color = Color.Red;
                                        chartLine[iCount].Markers.Style = PointStyle.Rhombus;
                                        chartLine[iCount].Markers.Width = 1f;
                                        break;
                                    default:
                                        // Random.Next(255) returns 0 to 254 for each channel. No
                                        // marker style is set, so the series keeps the library
                                        // default.
                                        chartLine[iCount].LineBorder.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                        chartLine[iCount].LineFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                        chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                        chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                        chartLine[iCount].Markers.Border.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                        break;
                                    #endregion

                                }
                            }
                            if (!DataObject.BColorOn)
                            {
                                // Without colour every series is black, so series can be told
                                // apart only by their legend entries.
                                chartLine[iCount].LineBorder.Color = Color.Black;
                                chartLine[iCount].LineFillEffect.SetSolidColor(Color.Black);
                                chartLine[iCount].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                                chartLine[iCount].Markers.FillEffect.SetSolidColor(Color.Black);
                                chartLine[iCount].Markers.Border.Color = Color.Black;
                            }
                            LegendItemEffectProperties effects = chartLine[iCount].DataLabels.Text.Backplane.StandardFrame;
                            // The first series never stacks. Side-by-side or stacked mode from the
                            // chart type applies to later series, which stack on the ones before
                            // them.
                            if (iCount == 0)
                            {
                                // The first series is always drawn plainly, so later side-by-side
                                // or stacked series have a base to build on.
                                chartLine[iCount].MultiLineMode = MultiLineMode.None;
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    // Data labels stay in mode None for every chart type. The
                                    // rounded backplane copies the line colour, so a label shown
                                    // later matches its line.
                                    case 1:
                                        {
                                            chartLine[iCount].DataLabels.Mode = DataLabelsMode.None;
                                            chartLine[iCount].DataLabels.ArrowLength = 0;
                                            chartLine[iCount].DataLabels.ArrowLine.Width = 0;
                                            chartLine[iCount].DataLabels.Text.Backplane.Style = BackplaneStyle.Rounded;
                                            chartLine[iCount].DataLabels.Text.Backplane.FillEffect.SetSolidColor(chartLine[iCount].LineBorder.Color);
                                            chartLine[iCount].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                            chartLine[iCount].DataLabels.Text.Font = new Font("Arial", 8);
                                            break;
                                        }
                                    case 2:
                                        {
                                            chartLine[iCount].DataLabels.Mode = DataLabelsMode.None;
                                            chartLine[iCount].DataLabels.ArrowLength = 0;
                                            chartLine[iCount].DataLabels.ArrowLine.Width = 0;
                                            chartLine[iCount].DataLabels.Text.Backplane.Style = BackplaneStyle.Rounded;
                                            chartLine[iCount].DataLabels.Text.Backplane.FillEffect.SetSolidColor(chartLine[iCount].LineBorder.Color);
                                            chartLine[iCount].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                            chartLine[iCount].DataLabels.Text.Font = new Font("Arial", 8);
                                            break;
                                        }
                                    default:
                                        {
                                            chartLine[iCount].DataLabels.Mode = DataLabelsMode.None;
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    // Type 0 keeps the series overlapping and formats Y as an X
                                    // factor. Types 2 and 3 give side-by-side and stacked modes.
                                    // Any other type draws overlapping series with default
                                    // formatting. The Y format is set only from the second series
                                    // on, so a one-item chart keeps the default.
                                    case 0:
                                        {
                                            chartLine[iCount].MultiLineMode = MultiLineMode.None;
                                            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.FormatXFactor;
                                            break;
                                        }
                                    case 2:
                                        {
                                            chartLine[iCount].MultiLineMode = MultiLineMode.Side;
                                            chartLine[iCount].DataLabels.Mode = DataLabelsMode.None;
                                            chartLine[iCount].DataLabels.ArrowLength = 0;
                                            chartLine[iCount].DataLabels.ArrowLine.Width = 0;
                                            chartLine[iCount].DataLabels.Text.Backplane.Style = BackplaneStyle.Rounded;
                                            chartLine[iCount].DataLabels.Text.Backplane.FillEffect.SetSolidColor(chartLine[iCount].LineBorder.Color);
                                            chartLine[iCount].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                            chartLine[iCount].DataLabels.Text.Font = new Font("Arial", 8);
                                            chartLine[iCount].LineBorder.Pattern = LinePattern.Solid;
                                            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.FormatXFactor;
                                            break;
                                        }
                                    case 3:
                                        {
                                            // Stacking adds each later series on top of the ones
                                            // before it.
                                            chartLine[iCount].MultiLineMode = MultiLineMode.Stacked;
                                            chartLine[iCount].DataLabels.Mode = DataLabelsMode.None;
                                            chartLine[iCount].DataLabels.ArrowLength = 0;
                                            chartLine[iCount].DataLabels.ArrowLine.Width = 0;
                                            chartLine[iCount].DataLabels.Text.Backplane.Style = BackplaneStyle.Rounded;
                                            chartLine[iCount].DataLabels.Text.Backplane.FillEffect.SetSolidColor(chartLine[iCount].LineBorder.Color);
                                            chartLine[iCount].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                            chartLine[iCount].DataLabels.Text.Font = new Font("Arial", 8);
                                            chartLine[iCount].LineBorder.Pattern = LinePattern.Solid;
                                            // Chart type 3 stacks the series and shows the Y axis
                                            // as percentages.
                                            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.FormatPercent;
                                            break;
                                        }
                                    default:
                                        {
                                            chartLine[iCount].MultiLineMode = MultiLineMode.None;
                                            chartLine[iCount].DataLabels.Mode = DataLabelsMode.None;
                                            break;
                                        }
                                }
                            }
                            chart.Series[0].GetDataSeries(DataSeriesMask.YValues, DataSeriesMask.NumberOfValues, false);
                            long totalrecords1 = 0;
                            DataResampler dataResampler = new DataResampler();
                            DataResampler dataResamplerY = new DataResampler();
                            DataResampler dataResamplerX = new DataResampler();
                            // The count is taken before duplicates are removed, so the 32000
                            // threshold and the resampler size both use the raw row count.
                            totalrecords1 = dtaAppRate.Tables[0].Rows.Count;
                            // Above 32000 rows the points go through the resampler, capped at 6400
                            // output points; at or below that, every row is plotted directly.
                            if (totalrecords1 > 32000)
                            {
                                bResample = true;
                            }
                            else
                            {
                                bResample = false;
                                // Truncates the count to a multiple of 25600 (6400 × 4) with
                                // integer division; for example 30000 rows gives 30000 / 6400 = 4,
                                // 4 / 4 = 1, 1 × 25600 = 25600. The result is only read when
                                // bResample is true, which this branch never sets.
                                totalrecords1 = ((totalrecords1 / 6400) / 4) * 6400 * 4;
                            }
                            if (bResample)
                            {
                                // Each resampler is new for this item, and Reset clears it before
                                // the limits are set.
                                dataResampler.Reset();
                                dataResamplerY.Reset();
                                dataResamplerX.Reset();
                                dataResampler.MaxAllowedDataPoints = 6400;
                                // ValuesCount is the raw row count, even though fewer rows can
                                // reach the resampler after duplicates are removed.
                                dataResampler.ValuesCount = Convert.ToInt32(totalrecords1);
                                dataResamplerY.MaxAllowedDataPoints = 6400;
                                dataResamplerY.ValuesCount = Convert.ToInt32(totalrecords1);
                                dataResamplerX.MaxAllowedDataPoints = 6400;
                                dataResamplerX.ValuesCount = Convert.ToInt32(totalrecords1);
                            }
                            System.Data.DataTable dt;
                            // Duplicates are removed before the first row is read for the axis
                            // minimum and before plotting, so both use the de-duplicated table.
                            dt = clsErrorLog.RemoveDuplicate(dtaAppRate.Tables[0]);
                            // Replacing the table at index 0 makes every later Tables[0] read the
                            // de-duplicated rows. The export merge above already took the rows as
                            // returned.
                            dtaAppRate.Tables.RemoveAt(0);
                            dtaAppRate.Tables.Add(dt);

                            if (dtaAppRate.Tables[0] != null && dtaAppRate.Tables[0].Rows.Count > 0)
                            {
                                // Widens the X axis to the left when the first returned timestamp
                                // falls at or before the requested start, so early points are not
                                // clipped. This relies on the service returning rows in ascending
                                // time order.
                                if (dtstartingDate >= Convert.ToDateTime(dtaAppRate.Tables[0].Rows[0]["dtDateTime"]))
                                {
                                    // Each item overwrites the minimum, so the last item whose
                                    // first row is at or before the start date decides it.
                                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(dtaAppRate.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                }
                            }
                            for (int i1 = 0; i1 < dtaAppRate.Tables[0].Rows.Count; i1++)
                            {
                                // The cell is turned into text and parsed back with the current
                                // culture, then stored as an OLE Automation date.
                                DateTime date = Convert.ToDateTime(dtaAppRate.Tables[0].Rows[i1]["dtDateTime"].ToString());
                                if (bResample)
                                {
                                    // In resample mode only dataResampler collects values;
                                    // dataResamplerY and dataResamplerX are configured but never
                                    // fed.
                                    dataResampler.AddValueY(Convert.ToInt32(Convert.ToInt32(dtaAppRate.Tables[0].Rows[i1]["UniqueUser"].ToString())));
                                    // X and Y values go in as separate streams and are read back
                                    // from arrValuesX and arrValuesY.
                                    dataResampler.AddValueX(date.ToOADate());
                                }
                                else
                                {
                                    ((ArrayList)chartLine[iCount].Values).Add(Convert.ToInt32(dtaAppRate.Tables[0].Rows[i1]["UniqueUser"].ToString()));
                                    ((ArrayList)chartLine[iCount].XValues).Add(date.ToOADate());
                                }
                            }
                            if (bResample)
                            {
                                // Y and X are copied in separate passes, so the series stays
                                // aligned only while the resampler returns equal counts for both
                                // lists.
                                int lstcnt = dataResampler.arrValuesY.Count;
                                for (int j = 0; j <= lstcnt - 1; j++)
                                {
                                    ((ArrayList)chartLine[iCount].Values).Add(dataResampler.arrValuesY[j]);
                                }
                                lstcnt = dataResampler.arrValuesX.Count;
                                for (int j = 0; j <= lstcnt - 1; j++)
                                {
                                    ((ArrayList)chartLine[iCount].XValues).Add(dataResampler.arrValuesX[j]);
                                }
                            }
                            // The series name shown in the legend is the description, not the key
                            // sent to the service.
                            string uniqueusers = arlappNameDesc[iCount].ToString();
                            // The legend follows these descriptions, so two items with the same
                            // description show identical legend text.
                            chartLine[iCount].Name = uniqueusers;
                            // With X values on, points sit at their timestamps, so uneven gaps in
                            // the data show as uneven spacing.
                            chartLine[iCount].UseXValues = true;
                            chartLine[iCount].Visible = true;
                            // The X axis is made visible once any series is added. If no item
                            // returns data, it keeps whatever state the chart had.
                            chart.Axis(StandardAxis.PrimaryX).Visible = true;
                        }
                    }
                }
            }
            else
            {
                // Area-series loop. Apart from the series type, it follows the line loop step for
                // step, with i1 as the item index.
                for (int i1 = 0; i1 < arlappName.Count; i1++)
                {
                    dtaAppRate = new DataSet();
                    objData = new localhost.DataContractFlex();
                    objData.StartTimeFrame = strTimeFrame[0].ToString();
                    objData.EndTimeFrame = strTimeFrame[1].ToString();
                    objData.AppName = strApp;
                    objData.ServerName = strServer;
                    objData.UserName = strUser1;
                    objData.HostName = strHost1;
                    objData.AppGroup = strAppGroup;
                    objData.ServerGroup = strServerGroup;
                    objData.UserGroup = strUserGroup;
                    objData.HostGroup = strHostGroup;
                    objData.GroupName = strCaption;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.MinDate = dtstartingDate;
                    objData.MaxDate = dtenddate;
                    objData.Interval = DataObject.StrInterval;
                    objData.SelectedTabName = DataObject.SelectedTabName;
                    objData.ConcurrentUsage = DataObject.BConcurrentUsage;
                    if (strMultiInOne == "Features")
                    {
                        objData.AppName = arlappName[i1].ToString();
                    }
                    else if (strMultiInOne == "Feature Groups")
                    {
                        objData.AppGroup = arlappName[i1].ToString();
                    }
                    else if (strMultiInOne == "Servers")
                    {
                        objData.ServerName = arlappName[i1].ToString();
                    }
                    else if (strMultiInOne == "Server Groups")
                    {
                        objData.ServerGroup = arlappName[i1].ToString();
                    }
                    else if (strMultiInOne == "Users")
                    {
                        objData.UserName = arlappName[i1].ToString();
                    }
                    else if (strMultiInOne == "User Groups")
                    {
                        objData.UserGroup = arlappName[i1].ToString();
                    }
                    else if (strMultiInOne == "Hosts")
                    {
                        objData.HostName = arlappName[i1].ToString();
                    }
                    else if (strMultiInOne == "Host Groups")
                    {
                        objData.HostGroup = arlappName[i1].ToString();
                    }
                    if (objData.AppName != string.Empty || objData.ServerName != string.Empty || objData.UserName != string.Empty || objData.HostName != string.Empty || objData.AppGroup != string.Empty || objData.ServerGroup != string.Empty || objData.UserGroup != string.Empty || objData.HostGroup != string.Empty)
                    {
                        // As in the line loop, a service exception here is not caught inside this
                        // method.
                        dtaAppRate = myservice.GetDataForUniqueUserChart(objData);
                        if (dtaAppRate.Tables[0].Rows.Count <= 0)
                        {
                            bNoData = true;
                            if (strNoData.ToString() == string.Empty)
                                strNoData = "'" + arlappNameDesc[i1].ToString() + "'";
                            else
                                strNoData = strNoData + ",  '" + arlappNameDesc[i1].ToString() + "'";
                        }
                        else
                        {
                            // Rows are merged into the same slot table that the line loop would
                            // use, before duplicates are removed.
                            Global.dtExportData[iCountOftabs].Merge(dtaAppRate.Tables[0]);
                            if (!DataObject.BNewChartinNewtabChecked)
                            {
                                DataObject.DrillDownInfoList.Clear();
                            }
                            DataObject.DrillDownInfoList.Insert(iCountOftabs, objData);

                            bData = true;
                            long UniqueUser = 0;
                            try
                            {
                                UniqueUser = Convert.ToInt64(dtaAppRate.Tables[0].Compute("max(UniqueUser)", ""));
                            }
                            catch (Exception err)
                            {
                                CGlobalLogging.Error("Error3", err.Source + " " + err.StackTrace + " " + err.Message);
                            }
                            if (UniqueUser >= 10)
                            {
                                chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                            }
                            else
                            {
                                chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                            }
                            // Area series go in their own array, which has the same size as the
                            // line array.
                            chartLine1[i1] = (AreaSeries)chart.Series.Add(SeriesType.Area);
                            chartLine1[i1].DataLabels.Mode = DataLabelsMode.None;
                            // The legend swatch uses the series fill, so each legend entry shows
                            // the area colour.
                            chartLine1[i1].Legend.Mode = SeriesLegendMode.UseSeriesFill;
                            chartLine1[i1].InflateMargins = false;
                            chartLine1[i1].Markers.Visible = false;
                            if (DataObject.BColorOn)
                            {
                                switch (i1)
                                {
                                    #region switch cases for Legend

                                    case 0:
                                        // Area borders are black in every colour case, and only
                                        // the fills and markers take the item's colour.
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.DodgerBlue);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.DodgerBlue);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.DodgerBlue);
                                        chartLine1[i1].Markers.Border.Color = Color.DodgerBlue;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 1:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Violet);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Violet);
                                        chartLine1[i1].Markers.Border.Color = Color.Violet;
                                        chartLine1[i1].Markers.Style = PointStyle.Cross;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 2:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Tomato);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Tomato);
                                        chartLine1[i1].Markers.Border.Color = Color.Tomato;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 3:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Teal);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Teal);
                                        chartLine1[i1].Markers.Border.Color = Color.Teal;
                                        chartLine1[i1].Markers.Style = PointStyle.HorizontalDash;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 4:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.SteelBlue);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.SteelBlue);
                                        chartLine1[i1].Markers.Border.Color = Color.SteelBlue;
                                        chartLine1[i1].Markers.Style = PointStyle.VerticalDash;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 5:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.SpringGreen);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.SpringGreen);
                                        chartLine1[i1].Markers.Border.Color = Color.SpringGreen;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 6:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.SlateGray);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.SlateGray);
                                        chartLine1[i1].Markers.Border.Color = Color.SlateGray;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 7:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Sienna);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Sienna);
                                        chartLine1[i1].Markers.Border.Color = Color.Sienna;
                                        chartLine1[i1].Markers.Style = PointStyle.Ellipse;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 8:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.SandyBrown);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.SandyBrown);
                                        chartLine1[i1].Markers.Border.Color = Color.SandyBrown;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 9:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Purple);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Purple);
                                        chartLine1[i1].Markers.Border.Color = Color.Purple;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 0.5f;
                                        break;
                                    case 10:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Plum);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Plum);
                                        chartLine1[i1].Markers.Border.Color = Color.Plum;
                                        chartLine1[i1].Markers.Style = PointStyle.VerticalDash;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 11:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Pink);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Pink);
                                        chartLine1[i1].Markers.Border.Color = Color.Pink;
                                        chartLine1[i1].Markers.Style = PointStyle.Star;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 12:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.PeachPuff);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.PeachPuff);
                                        chartLine1[i1].Markers.Border.Color = Color.PeachPuff;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 13:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Tomato);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Tomato);
                                        chartLine1[i1].Markers.Border.Color = Color.Tomato;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 14:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.PaleTurquoise);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.PaleTurquoise);
                                        chartLine1[i1].Markers.Border.Color = Color.PaleTurquoise;
                                        chartLine1[i1].Markers.Style = PointStyle.Star;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 15:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.PaleGoldenrod);
                                        chartLine1[i1].Markers.Border.Color = Color.PaleGoldenrod;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 16:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.OrangeRed);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.OrangeRed);
                                        chartLine1[i1].Markers.Border.Color = Color.OrangeRed;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 17:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Orange);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Orange);
                                        chartLine1[i1].Markers.Border.Color = Color.Orange;
                                        chartLine1[i1].Markers.Style = PointStyle.Star;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 18:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.OliveDrab);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.OliveDrab);
                                        chartLine1[i1].Markers.Border.Color = Color.OliveDrab;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 19:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.OldLace);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.OldLace);
                                        chartLine1[i1].Markers.Border.Color = Color.OldLace;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 20:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Moccasin);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Moccasin);
                                        chartLine1[i1].Markers.Border.Color = Color.Moccasin;
                                        chartLine1[i1].Markers.Style = PointStyle.Star;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 21:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.MintCream);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.MintCream);
                                        chartLine1[i1].Markers.Border.Color = Color.MintCream;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 22:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.MidnightBlue);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.MidnightBlue);
                                        chartLine1[i1].Markers.Border.Color = Color.MidnightBlue;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 23:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.MediumTurquoise);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.MediumTurquoise);
                                        chartLine1[i1].Markers.Border.Color = Color.MediumTurquoise;
                                        chartLine1[i1].Markers.Style = PointStyle.Star;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 24:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Magenta);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Magenta);
                                        chartLine1[i1].Markers.Border.Color = Color.Magenta;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 25:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Lime);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Lime);
                                        chartLine1[i1].Markers.Border.Color = Color.Lime;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 26:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Goldenrod);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Goldenrod);
                                        chartLine1[i1].Markers.Border.Color = Color.Goldenrod;
                                        chartLine1[i1].Markers.Style = PointStyle.Star;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 27:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Gainsboro);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Gainsboro);
                                        chartLine1[i1].Markers.Border.Color = Color.Gainsboro;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 28:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.DarkViolet);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.DarkViolet);
                                        chartLine1[i1].Markers.Border.Color = Color.DarkViolet;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 29:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.DarkOrchid);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.DarkOrchid);
                                        chartLine1[i1].Markers.Border.Color = Color.DarkOrchid;
                                        chartLine1[i1].Markers.Style = PointStyle.Star;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 30:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Chocolate);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Chocolate);
                                        chartLine1[i1].Markers.Border.Color = Color.Chocolate;
                                        chartLine1[i1].Markers.Style = PointStyle.Triangle;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    case 31:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Red);
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Red);
                                        chartLine1[i1].Markers.Border.Color = Color.Red;
                                        chartLine1[i1].Markers.Style = PointStyle.Rhombus;
                                        chartLine1[i1].Markers.Width = 1f;
                                        break;
                                    default:
                                        chartLine1[i1].AreaBorder.Color = Color.Black;
                                        // Random fills as in the line loop, while the border stays
                                        // black.
                                        chartLine1[i1].AreaFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                        chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                        chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255)));
                                        chartLine1[i1].Markers.Border.Color = Color.FromArgb(rand.Next(255), rand.Next(255), rand.Next(255));
                                        break;
                                    #endregion
                                }
                            }
                            if (!DataObject.BColorOn)
                            {
                                // Without colour, the border and the fill are both black.
                                chartLine1[i1].AreaBorder.Color = Color.Black;
                                chartLine1[i1].AreaFillEffect.SetSolidColor(Color.Black);
                                chartLine1[i1].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                                chartLine1[i1].Markers.FillEffect.SetSolidColor(Color.Black);
                                chartLine1[i1].Markers.Border.Color = Color.Black;
                            }
                            LegendItemEffectProperties effects = chartLine1[i1].DataLabels.Text.Backplane.StandardFrame;
                            if (i1 == 0)
                            {
                                // The first area is never stacked or placed side by side, just
                                // like the first line series.
                                chartLine1[i1].MultiAreaMode = MultiAreaMode.None;
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    case 1:
                                        {
                                            chartLine1[i1].DataLabels.Mode = DataLabelsMode.None;
                                            chartLine1[i1].DataLabels.ArrowLength = 0;
                                            chartLine1[i1].DataLabels.ArrowLine.Width = 0;
                                            chartLine1[i1].DataLabels.Text.Backplane.Style = BackplaneStyle.Rounded;
                                            // The backplane takes the area fill colour, because
                                            // area borders are always black.
                                            chartLine1[i1].DataLabels.Text.Backplane.FillEffect.SetSolidColor(chartLine1[i1].AreaFillEffect.Color);
                                            chartLine1[i1].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                            chartLine1[i1].DataLabels.Text.Font = new Font("Arial", 8);
                                            break;
                                        }
                                    case 2:
                                        {
                                            chartLine1[i1].DataLabels.Mode = DataLabelsMode.None;
                                            chartLine1[i1].DataLabels.ArrowLength = 0;
                                            chartLine1[i1].DataLabels.ArrowLine.Width = 0;
                                            chartLine1[i1].DataLabels.Text.Backplane.Style = BackplaneStyle.Rounded;
                                            chartLine1[i1].DataLabels.Text.Backplane.FillEffect.SetSolidColor(chartLine1[i1].AreaFillEffect.Color);
                                            chartLine1[i1].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                            chartLine1[i1].DataLabels.Text.Font = new Font("Arial", 8);
                                            break;
                                        }
                                    default:
                                        {
                                            chartLine1[i1].DataLabels.Mode = DataLabelsMode.None;
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    case 0:
                                        {
                                            chartLine1[i1].MultiAreaMode = MultiAreaMode.None;
                                            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.FormatXFactor;
                                            break;
                                        }
                                    case 2:
                                        {
                                            // Type 2 gives side-by-side areas, and type 3 gives
                                            // stacked areas with percentage formatting on the Y
                                            // axis, matching the line rules.
                                            chartLine1[i1].MultiAreaMode = MultiAreaMode.Side;
                                            chartLine1[i1].DataLabels.Mode = DataLabelsMode.None;
                                            chartLine1[i1].DataLabels.ArrowLength = 0;
                                            chartLine1[i1].DataLabels.ArrowLine.Width = 0;
                                            chartLine1[i1].DataLabels.Text.Backplane.Style = BackplaneStyle.Rounded;
                                            chartLine1[i1].DataLabels.Text.Backplane.FillEffect.SetSolidColor(chartLine1[i1].AreaFillEffect.Color);
                                            chartLine1[i1].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                            chartLine1[i1].DataLabels.Text.Font = new Font("Arial", 8);
                                            chartLine1[i1].AreaBorder.Pattern = LinePattern.Solid;
                                            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.FormatXFactor;
                                            break;
                                        }
                                    case 3:
                                        {
                                            chartLine1[i1].MultiAreaMode = MultiAreaMode.Stacked;
                                            chartLine1[i1].DataLabels.Mode = DataLabelsMode.None;
                                            chartLine1[i1].DataLabels.ArrowLength = 0;
                                            chartLine1[i1].DataLabels.ArrowLine.Width = 0;
                                            chartLine1[i1].DataLabels.Text.Backplane.Style = BackplaneStyle.Rounded;
                                            chartLine1[i1].DataLabels.Text.Backplane.FillEffect.SetSolidColor(chartLine1[i1].AreaFillEffect.Color);
                                            chartLine1[i1].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                            chartLine1[i1].DataLabels.Text.Font = new Font("Arial", 8);
                                            chartLine1[i1].AreaBorder.Pattern = LinePattern.Solid;
                                            chart.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.FormatPercent;
                                            break;
                                        }
                                    default:
                                        {
                                            chartLine1[i1].MultiAreaMode = MultiAreaMode.None;
                                            chartLine1[i1].DataLabels.Mode = DataLabelsMode.None;
                                            break;
                                        }
                                }
                            }
                            chart.Series[0].GetDataSeries(DataSeriesMask.YValues, DataSeriesMask.NumberOfValues, false);
                            long totalrecords1 = 0;
                            DataResampler dataResampler = new DataResampler();
                            DataResampler dataResamplerY = new DataResampler();
                            DataResampler dataResamplerX = new DataResampler();
                            totalrecords1 = dtaAppRate.Tables[0].Rows.Count;
                            // Same resampling threshold and sizing as in the line loop.
                            if (totalrecords1 > 32000)
                            {
                                bResample = true;
                            }
                            else
                            {
                                bResample = false;
                                totalrecords1 = ((totalrecords1 / 6400) / 4) * 6400 * 4;
                            }
                            if (bResample)
                            {
                                dataResampler.Reset();
                                dataResamplerY.Reset();
                                dataResamplerX.Reset();
                                dataResampler.MaxAllowedDataPoints = 6400;
                                dataResampler.ValuesCount = Convert.ToInt32(totalrecords1);
                                dataResamplerY.MaxAllowedDataPoints = 6400;
                                dataResamplerY.ValuesCount = Convert.ToInt32(totalrecords1);
                                dataResamplerX.MaxAllowedDataPoints = 6400;
                                dataResamplerX.ValuesCount = Convert.ToInt32(totalrecords1);
                            }
                            System.Data.DataTable dt;
                            // De-duplication and the axis-minimum check follow the line loop step
                            // for step.
                            dt = clsErrorLog.RemoveDuplicate(dtaAppRate.Tables[0]);
                            dtaAppRate.Tables.RemoveAt(0);
                            dtaAppRate.Tables.Add(dt);

                            if (dtaAppRate.Tables[0] != null && dtaAppRate.Tables[0].Rows.Count > 0)
                            {
                                if (dtstartingDate >= Convert.ToDateTime(dtaAppRate.Tables[0].Rows[0]["dtDateTime"]))
                                {
                                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(dtaAppRate.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                }
                            }
                            // i11 walks the rows, because i1 already indexes the current item.
                            for (int i11 = 0; i11 < dtaAppRate.Tables[0].Rows.Count; i11++)
                            {
                                DateTime date = Convert.ToDateTime(dtaAppRate.Tables[0].Rows[i11]["dtDateTime"].ToString());
                                if (bResample)
                                {
                                    dataResampler.AddValueY(Convert.ToInt32(Convert.ToInt32(dtaAppRate.Tables[0].Rows[i11]["UniqueUser"].ToString())));
                                    dataResampler.AddValueX(date.ToOADate());
                                }
                                else
                                {
                                    ((ArrayList)chartLine1[i1].Values).Add(Convert.ToInt32(dtaAppRate.Tables[0].Rows[i11]["UniqueUser"].ToString()));
                                    ((ArrayList)chartLine1[i1].XValues).Add(date.ToOADate());
                                }
                            }
                            if (bResample)
                            {
                                int lstcnt = dataResampler.arrValuesY.Count;
                                for (int j = 0; j <= lstcnt - 1; j++)
                                {
                                    ((ArrayList)chartLine1[i1].Values).Add(dataResampler.arrValuesY[j]);
                                }
                                lstcnt = dataResampler.arrValuesX.Count;
                                for (int j = 0; j <= lstcnt - 1; j++)
                                {
                                    ((ArrayList)chartLine1[i1].XValues).Add(dataResampler.arrValuesX[j]);
                                }
                            }
                            // The area series is named after the item description, which is what
                            // the legend shows.
                            string uniqueusers = arlappNameDesc[i1].ToString();
                            chartLine1[i1].Name = uniqueusers;
                            chartLine1[i1].UseXValues = true;
                            chartLine1[i1].Visible = true;
                            chart.Axis(StandardAxis.PrimaryX).Visible = true;
                        }
                    }
                }
            }
            // Legend and text colours are applied only if at least one item returned data.
            if (bData)
            {
                // Legends[0] is the only legend used. Its margins place it near the right edge of
                // the control.
                Legend InfinityLegend1 = chartControls[iCountOftabs].Legends[0];
                InfinityLegend1.Data.TextProps.TextType = TextType.Html;
                InfinityLegend1.HorizontalMargin = 98;
                InfinityLegend1.VerticalMargin = 15;
                // A registry value of 0, or a missing key, restores the default title colour 87,
                // 118, 157.
                RegistryKey rkClientSettings = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                RegistryKey rkClientSettings1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                if (rkClientSettings != null)
                {
                    if (Convert.ToInt32(rkClientSettings.GetValue("iTitleColor")) != 0)
                    {
                        labels.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings.GetValue("iTitleColor")));
                    }
                    else
                    {
                        labels.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                }
                else
                {
                    labels.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }
                if (rkClientSettings1 != null)
                {
                    // One axis colour is applied to the three free labels, both axis texts and the
                    // legend text. A value of 0, or a missing key, gives black.
                    if (Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")) != 0)
                    {
                        columnChartTailLabel.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                        ChartLabelTail.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                        InfinityHeaderTailLabel.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                        chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                        chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                        InfinityLegend1.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                    }
                    else
                    {
                        columnChartTailLabel.TextProps.FillEffect.Color = Color.Black;
                        ChartLabelTail.TextProps.FillEffect.Color = Color.Black;
                        InfinityHeaderTailLabel.TextProps.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        InfinityLegend1.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                }
                else
                {
                    columnChartTailLabel.TextProps.FillEffect.Color = Color.Black;
                    ChartLabelTail.TextProps.FillEffect.Color = Color.Black;
                    InfinityHeaderTailLabel.TextProps.FillEffect.Color = Color.Black;
                    chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    InfinityLegend1.Data.TextProps.FillEffect.Color = Color.Black;
                }
                // Success is reported as soon as any item was plotted, even if other items had no
                // data.
                DataObject.BSuccess = true;
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
                if (chartControls[iCountOftabs] != null)
                {
                    #region Setting chart type type

                    // ApplySeeting returns the chart that is stored back into Charts[0]. The same
                    // call follows below for every outcome.
                    chartControls[iCountOftabs].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControls[iCountOftabs].Charts[0]);

                    #endregion
                }
                if (Global.bAutoChart)
                {
                    // Auto-chart runs save the combined chart as an image through the schedule
                    // after the settings are applied.
                    new CommonMethosService().SaveImage(chartControls[iCountOftabs], DataObject, objSchedule);

                }
            }
            // ApplySeeting can run twice on the combined chart when bData is true.
            if (chartControls[iCountOftabs] != null)
            {
                #region Setting chart type type

                chartControls[iCountOftabs].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControls[iCountOftabs].Charts[0]);

                #endregion
            }
            // Items without rows are reported once for the whole combined chart, in item order.
            if (!Global.bAutoChart)
            {
                if (bNoData)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + strNoData.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
            }

            // From here the selection is parsed again to build one chart per item, each in its own
            // tab.
            strApp = string.Empty;
            // Every value parsed in the first pass is cleared, so the second pass starts again
            // from DataObject.
            strServer = string.Empty;
            strUser1 = string.Empty;
            strHost1 = string.Empty;
            strAppGroup = string.Empty;
            strServerGroup = string.Empty;
            strUserGroup = string.Empty;
            strHostGroup = string.Empty;
            strMultiInOne = string.Empty;
            strAppDesc1 = string.Empty;
            strServerDesc1 = string.Empty;
            strFooterAppServer = string.Empty;
            strFooterAppServerDesc = string.Empty;
            strFooterUser = string.Empty;
            arlappName = new ArrayList();
            arlappNameDesc = new ArrayList();
            objData = new localhost.DataContractFlex();
            objData.StartTimeFrame = strTimeFrame[0].ToString();
            objData.EndTimeFrame = strTimeFrame[1].ToString();
            // Same tab mapping as in the first pass, so the base filters come out identical.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
                strApp = DataObject.AppName;
                strServer = DataObject.ServerName;
                strAppGroup = DataObject.FSFeatureGroupList;
                strServerGroup = DataObject.FSServerGroupList;
                strAppDesc1 = DataObject.AppNameDesc;
                strServerDesc1 = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
                strApp = DataObject.FeatureNameGroup;
                strServer = DataObject.ServerNameGroup;
                strUser1 = DataObject.UserName;
                strHost1 = DataObject.HostName;
                strAppGroup = DataObject.AppGroup;
                strServerGroup = DataObject.ServerGroup;
                strUserGroup = DataObject.UserGroup;
                strHostGroup = DataObject.HostGroup;
                strAppDesc1 = DataObject.FeatureNameDescGroup;
                strServerDesc1 = DataObject.ServerNameDescGroup;
            }

            dtstartingDate = DataObject.FromDate;
            dtenddate = DataObject.ToDate;
            strCaption = DataObject.GroupName;

            //Selection criteria checking
            if (!strCaption.Contains(DataObject.MultipleInOne))
            {
                if (!Global.bAutoChart)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
                return new Xceed.Chart.ChartControl[1001];
            }

            if (DataObject.MultipleInOne == "Features")
            {
                // Here strFooterAppServer becomes a title prefix, and each item's description is
                // added after it, for example "Features: A".
                arlappName = DataObject.AppNameList;
                arlappNameDesc = DataObject.AppNameDescList;
                strMultiInOne = "Features";
                strFooterAppServer = "Features: ";
            }
            else if (DataObject.MultipleInOne == "Servers")
            {
                arlappName = DataObject.ServerNameList;
                arlappNameDesc = DataObject.ServerNameDescList;
                strMultiInOne = "Servers";
                strFooterAppServer = "Servers: ";
            }
            else if (DataObject.MultipleInOne == "Users")
            {
                arlappName = DataObject.ArlUsers;
                arlappNameDesc = DataObject.ArlUsers;
                strMultiInOne = "Users";
                strFooterAppServer = "Users: ";
            }
            else if (DataObject.MultipleInOne == "Hosts")
            {
                arlappName = DataObject.ArlHosts;
                arlappNameDesc = DataObject.ArlHosts;
                strMultiInOne = "Hosts";
                strFooterAppServer = "Hosts: ";
            }
            else if (DataObject.MultipleInOne == "Feature Groups")
            {
                arlappName = DataObject.AppGroupList;
                arlappNameDesc = DataObject.AppGroupList;
                strMultiInOne = "Feature Groups";
                strFooterAppServer = "Feature Groups: ";
            }
            else if (DataObject.MultipleInOne == "Server Groups")
            {
                arlappName = DataObject.ServerGroupList;
                arlappNameDesc = DataObject.ServerGroupList;
                strMultiInOne = "Server Groups";
                strFooterAppServer = "Server Groups: ";
            }
            else if (DataObject.MultipleInOne == "User Groups")
            {
                arlappName = DataObject.UserGroupList;
                arlappNameDesc = DataObject.UserGroupList;
                strMultiInOne = "User Groups";
                strFooterAppServer = "User Groups: ";
            }
            else if (DataObject.MultipleInOne == "Host Groups")
            {
                arlappName = DataObject.HostGroupList;
                arlappNameDesc = DataObject.HostGroupList;
                strMultiInOne = "Host Groups";
                strFooterAppServer = "Host Groups: ";
            }

            try
            {
                // The first part of the caption is passed over in this pass. Only the later parts
                // add footers, because the dimension already leads each item's title.
                i = 0;
                while (strCaption[i].ToString() != "-")
                {
                    i++;
                }

                i = i + 2;
                string refstrCaption = strCaption.Substring(i, strCaption.Length - i);
                if (refstrCaption.Contains("-"))
                {
                    i = 0;
                    // For three-part captions, the middle part can add only a server or server
                    // group footer here.
                    while (refstrCaption[i].ToString() != "-")
                    {
                        i++;
                    }
                    // Skips a second footer part that would repeat the main dimension. For Users,
                    // Hosts, User Groups and Host Groups it never adds one.
                    if (refstrCaption.Substring(0, i) + ": " != strFooterAppServer && (strFooterAppServer != "Users: ") && (strFooterAppServer != "Hosts: ") && (strFooterAppServer != "User Groups: ") && (strFooterAppServer != "Host Groups: ") && refstrCaption.Substring(0, i) == "Servers ")
                    {
                        // Same comma rule as before: one server gives "Server", several give
                        // "Servers".
                        if (strServerDesc1.IndexOf(",") == -1)
                        {
                            strFooterAppServerDesc = " - Server: " + strServerDesc1;
                        }
                        else
                        {
                            strFooterAppServerDesc = " - Servers: " + strServerDesc1;
                        }
                    }
                    else if (refstrCaption.Substring(0, i) + ": " != strFooterAppServer && (strFooterAppServer != "Users: ") && (strFooterAppServer != "Hosts: ") && (strFooterAppServer != "User Groups: ") && (strFooterAppServer != "Host Groups: ") && refstrCaption.Substring(0, i) == "Server Groups ")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            strFooterAppServerDesc = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            strFooterAppServerDesc = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    // The remainder keeps its leading '-', as in the first pass.
                    refstrCaption = refstrCaption.Substring(i, refstrCaption.Length - i);
                    // This duplicate check does match. With Users as the dimension, "- Users" + ":
                    // " and "- " + "Users: " are both "- Users: ", so no user footer is added.
                    if ((refstrCaption + ": " != "- " + strFooterAppServer) && refstrCaption == "- Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            strFooterUser = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            strFooterUser = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if ((refstrCaption + ": " != "- " + strFooterAppServer) && refstrCaption == "- Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            strFooterUser = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            strFooterUser = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if ((refstrCaption + ": " != "- " + strFooterAppServer) && refstrCaption == "- User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            strFooterUser = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            strFooterUser = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if ((refstrCaption + ": " != "- " + strFooterAppServer) && refstrCaption == "- Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            strFooterUser = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            strFooterUser = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                }
                else if (refstrCaption + ": " != strFooterAppServer && refstrCaption == "Features")
                {
                    // For the caption "Servers - Features" with dimension Servers, "Features: "
                    // differs from "Servers: ", so the feature footer is added.
                    if (strAppDesc1.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Feature: " + strAppDesc1;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Features: " + strAppDesc1;
                    }
                }
                else if (refstrCaption + ": " != strFooterAppServer && refstrCaption == "Servers")
                {
                    // For the caption "Features - Servers" with dimension Servers, the remainder
                    // gives "Servers: ", which equals the prefix, so no server footer is added.
                    if (strServerDesc1.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Server: " + strServerDesc1;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Servers: " + strServerDesc1;
                    }
                }
                else if (refstrCaption + ": " != strFooterAppServer && refstrCaption == "Users")
                {
                    if (DataObject.UserNameTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - User: " + DataObject.UserNameTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Users: " + DataObject.UserNameTitle;
                    }
                }
                else if (refstrCaption + ": " != strFooterAppServer && refstrCaption == "Hosts")
                {
                    if (DataObject.HostNameTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Host: " + DataObject.HostNameTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Hosts: " + DataObject.HostNameTitle;
                    }
                }
                else if (refstrCaption + ": " != strFooterAppServer && refstrCaption == "Server Groups")
                {
                    if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Server Group: " + DataObject.ServerGroupTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                }
                else if (refstrCaption + ": " != strFooterAppServer && refstrCaption == "User Groups")
                {
                    if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - User Group: " + DataObject.UserGroupTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                }
                else if (refstrCaption + ": " != strFooterAppServer && refstrCaption == "Host Groups")
                {
                    if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                    {
                        strFooterAppServerDesc = " - Host Group: " + DataObject.HostGroupTitle;
                    }
                    else
                    {
                        strFooterAppServerDesc = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
            }
            catch
            {
            }

            // The per-item pass reports its own missing items, so the list and the flags start
            // empty again.
            bNoData = false;
            strNoData = string.Empty;
            DataObject.BReturn = false;
            if (objSchedule == null)
            {
                // The same time warning is asked again. Declining here returns a new empty array,
                // so the combined chart built above is not returned either.
                if ((!DataObject.BMoreThanTenThousand))
                {
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.DialogResult.No;
                    bool Flag = true;
                    if (DataObject.StrInterval == "60")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }

                    }
                    else if (DataObject.StrInterval == "30")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else if (DataObject.StrInterval == "20")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else if (DataObject.StrInterval == "10")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else if (DataObject.StrInterval == "6")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            dialog = DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else
                    {
                        Flag = false;
                    }
                    if (Flag == true)
                    {
                        if (dialog == System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        }
                        else
                        {
                            DataObject.BReturn = true;
                            return new Xceed.Chart.ChartControl[1001];
                        }
                    }
                }
            }
            // Recomputed with the same inclusive count as before.
            no_of_days = 0;
            TimeSpan datedifference = dtenddate.Subtract(dtstartingDate);
            no_of_days = datedifference.Days + 1;

            // The keys are opened again for the per-item charts and read once for each chart in
            // the loop.
            rkWallsColor = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            rkWallsColor1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            rkSurroundingsColor = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            rkSurroundingsColor1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
            // Three label objects are created once and reused on every pass of the loop. Each pass
            // sets their text and styling again before adding them.
            columnChartTailLabel = new Xceed.Chart.Standard.ChartLabel();
            ChartLabelTail = new Xceed.Chart.Standard.ChartLabel();
            InfinityHeaderTailLabel = new Xceed.Chart.Standard.ChartLabel();
            dtaAppRate = null;
            if (objSchedule != null)
            {
                if (objSchedule.ImageName.Trim().Equals(string.Empty))
                {
                    // When the schedule has no image name, every per-item chart shares this one
                    // default name.
                    objSchedule.ImageName = "Continuous Multiple Chart";
                }
            }
            // First slot for a per-item chart: just after the last existing tab or, without a tab
            // control, just after the combined chart's slot. With no tab control and the combined
            // chart in slot 0, items start at slot 1.
            int tables_cnt = DataObject.tabControl != null ? DataObject.tabControl.Tabs.Count : iCountOftabs + 1;
            // One less than tables_cnt. It starts the loop counter, so the counter's end value
            // marks the last slot.
            int tables_cntfor = tables_cnt - 1;
            // Slots start after the existing tabs. For example, 3 tabs and 5 items give slots 2 to
            // 6, with a last index of 2 + 5 = 7.
            int tables_raws = arlappName.Count + tables_cntfor;
            // Tracks the charts created in this pass minus the items given back, and decides
            // whether a tab is removed before a new one is created.
            int addingtablecounts = 0;
            // Kept as the first per-item slot for the settings loop at the end.
            int from_days_count = tables_cnt;
            // The array has 1001 slots, so more than 1000 would overflow it.
            if (tables_raws > 1000)
            {
                if (!Global.bAutoChart)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "Maximum tab limit is 1000, but you are selected too many items. Please select less than 1000 items.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
                return new Xceed.Chart.ChartControl[1001];
            }
            if (!Global.bAutoChart)
            {
                // Asks for confirmation before opening more than 10 tabs; No returns the combined
                // chart already built.
                if (tables_raws > 10)
                {
                    if (DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, tables_raws.ToString() + " tabs will be created. Do you want to proceed?", "FENROTOR FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false) == DialogResult.No)
                    {
                        // Declining keeps the combined chart but creates no per-item tabs.
                        return chartControls;
                    }
                }
            }
            int itemIndex = 0;
            // tables_cnt is the chart slot and itemIndex the list item. When an item is skipped,
            // the slot and the added count are decremented so the next item reuses the slot.
            for (int intserverNoOfFeature = tables_cntfor; intserverNoOfFeature < tables_raws; intserverNoOfFeature++, tables_cnt++, itemIndex++, addingtablecounts++)
            {
                // Each per-item chart is a new control, sized 980 by 304 and docked to fill its
                // tab.
                chartControls[tables_cnt] = new Xceed.Chart.ChartControl();
                chartControls[tables_cnt].Text = "Unique Users";
                chartControls[tables_cnt].Size = new Size(980, 304);
                chartControls[tables_cnt].Dock = DockStyle.Fill;
                chartControls[tables_cnt].Settings.RenderDevice = Xceed.Chart.GraphicsCore.RenderDevice.GDIPlus;

                chart = chartControls[tables_cnt].Charts[0];
                chart.MarginMode = MarginMode.Percentage;
                chart.Margins = new RectangleF(15, 12, 70, 70);
                chart.Axis(StandardAxis.Depth).Visible = false;
                // The grid colours and patterns are fixed here and do not follow the DataObject
                // settings used on the combined chart.
                chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Color = System.Drawing.Color.WhiteSmoke;
                chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Color = System.Drawing.Color.WhiteSmoke;
                chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = LinePattern.Dot;
                chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = LinePattern.Dot;
                chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.CustomStep;
                chart.Axis(StandardAxis.PrimaryX).OuterTickLength = 1.5f;
                chart.Axis(StandardAxis.PrimaryX).MinorTickLength = 1f;
                chart.Axis(StandardAxis.PrimaryY).NumericScale.MinorTickCount = 1;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MinorTickCount = 1;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMin = false;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.AutoMax = false;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.RoundToTickMax = false;
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = dtstartingDate.ToOADate();
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Max = dtenddate.ToOADate();
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.MajorTickMode = MajorTickModeDateTime.CustomStep;
                // A default step of 2 hours, replaced by whichever range rule below matches.
                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
                chart.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
                chart.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                chart.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;
                chart.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
                chart.Axis(StandardAxis.PrimaryX).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                chart.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
                chart.Axis(StandardAxis.PrimaryY).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.Format = ValueFormat.FormatSimple;

                culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                dateformat = culture.DateTimeFormat.ShortDatePattern;
                timeformat = culture.DateTimeFormat.ShortTimePattern; 
                
                chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = dateformat;
                chartControls[tables_cnt].Background.FillEffect.SetGradient(GradientStyle.Vertical, GradientVariant.Variant1, Color.White, Color.White);
                chart.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.ForwardDiagonal, Color.White, Color.White);
                chart.Wall(ChartWallType.Bottom).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.ForwardDiagonal, Color.White, Color.White);
                chart.Wall(ChartWallType.Side).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.ForwardDiagonal, Color.White, Color.White);
                if (rkWallsColor != null)
                {
                    int iWallBg = Convert.ToInt32(rkWallsColor.GetValue("iChartBegin"));
                    if (iWallBg != 0)
                    {
                        Color ClrIDown = Color.FromArgb(iWallBg);
                        chart.Wall(ChartWallType.Back).FillEffect.BeginColor = ClrIDown;
                        chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = ClrIDown;
                        chart.Wall(ChartWallType.Side).FillEffect.BeginColor = ClrIDown;
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                        chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                        chart.Wall(ChartWallType.Side).FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    chart.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Bottom).FillEffect.BeginColor = Color.White;
                    chart.Wall(ChartWallType.Side).FillEffect.BeginColor = Color.White;
                }
                if (rkWallsColor1 != null)
                {
                    int iWallBg = Convert.ToInt32(rkWallsColor1.GetValue("iChartEnd"));
                    if (iWallBg != 0)
                    {
                        Color ClrIUp = Color.FromArgb(iWallBg);
                        chart.Wall(ChartWallType.Back).FillEffect.EndColor = ClrIUp;
                        chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = ClrIUp;
                        chart.Wall(ChartWallType.Side).FillEffect.EndColor = ClrIUp;
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                        chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                        chart.Wall(ChartWallType.Side).FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    chart.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Bottom).FillEffect.EndColor = Color.White;
                    chart.Wall(ChartWallType.Side).FillEffect.EndColor = Color.White;
                }
                if (rkSurroundingsColor != null)
                {
                    int iStructureBg = Convert.ToInt32(rkSurroundingsColor.GetValue("iChartSurrBegin"));
                    if (iStructureBg != 0)
                    {
                        Color ClrTopSedebg = Color.FromArgb(iStructureBg);
                        chartControls[tables_cnt].Background.FillEffect.BeginColor = ClrTopSedebg;
                    }
                    else
                    {
                        chartControls[tables_cnt].Background.FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    chartControls[tables_cnt].Background.FillEffect.BeginColor = Color.White;
                }
                if (rkSurroundingsColor1 != null)
                {
                    int iStructureBg = Convert.ToInt32(rkSurroundingsColor1.GetValue("iChartSurrEnd"));
                    if (iStructureBg != 0)
                    {
                        Color ClrTopSedebg1 = Color.FromArgb(iStructureBg);
                        chartControls[tables_cnt].Background.FillEffect.EndColor = ClrTopSedebg1;
                    }
                    else
                    {
                        chartControls[tables_cnt].Background.FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    chartControls[tables_cnt].Background.FillEffect.EndColor = Color.White;
                }
                // Per-item title, for example "Unique User - Features: A - Server: S1". The footer
                // parts come from the second parse.
                strTitle = "Unique User - " + strFooterAppServer + arlappNameDesc[itemIndex].ToString() + strFooterAppServerDesc + strFooterUser;
                if (DataObject.BOneDayInterval && no_of_days <= 32)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 week" && no_of_days <= 180)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 month")
                {
                    chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "MMM-yyyy";
                    // Monthly data here uses a fixed 30-day step with month-year labels, where the
                    // combined chart uses calendar-month ticks.
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 year")
                {
                    chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = "yyyy";
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
                }
                else if (no_of_days > 300)
                {
                    // Per-item charts use a 60-day step here, where the combined chart uses 31.
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(60, 0, 0, 0).ToString());
                }
                else if (no_of_days >= 150 && no_of_days <= 300)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                }
                else if (no_of_days >= 100 && no_of_days < 150)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
                }
                else if (no_of_days < 100 && no_of_days >= 50)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
                }
                else if (no_of_days < 50 && no_of_days > 31)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
                }
                else if (no_of_days <= 31 && no_of_days > 15)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
                }
                else if (no_of_days <= 15 && no_of_days >= 9)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
                }
                else if (no_of_days < 9 && no_of_days > 2)
                {
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                }
                else if (no_of_days <= 2)
                {
                    chart.Axis(StandardAxis.PrimaryX).ValueFormatting.CustomFormat = timeformat;
                    chart.Axis(StandardAxis.PrimaryX).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
                    // The date range goes onto the title line only for ranges of two days or less,
                    // as on the combined chart.
                    strTitle = strTitle + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString();
                }
                // The item description itself is cleaned here, but the title above was already
                // built from it, so only later uses see the cleaned value.
                if (arlappNameDesc[itemIndex].ToString().Contains("<Unassigned>"))
                {
                    // Copies the list before changing it, so the list held by DataObject keeps its
                    // original text.
                    arlappNameDesc = new ArrayList(arlappNameDesc);
                    arlappNameDesc[itemIndex] = arlappNameDesc[itemIndex].ToString().Replace("<Unassigned>", "Unassigned");
                }
                if (strFooterAppServerDesc.Contains("<Unassigned>"))
                {
                    strFooterAppServerDesc = strFooterAppServerDesc.Replace("<Unassigned>", "Unassigned");
                }
                if (strFooterUser.Contains("<Unassigned>"))
                {
                    strFooterUser = strFooterUser.Replace("<Unassigned>", "Unassigned");
                }



                // Same tidying and escaping as for the combined title.
                strTitle = strTitle.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<");
                strTitle = strTitle.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
                strTitle = strTitle.Replace("&lt;br/&gt;", "<br/>");
                labels = chartControls[tables_cnt].Labels.AddHeader(strTitle);
                labels.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                labels.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                labels.TextProps.Backplane.Visible = false;
                labels.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                labels.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                // Measured on the label's text, which is the escaped title.
                if (labels.Text.Length > 120)
                {
                    labels.HorizontalMargin = 10;
                    labels.VerticalMargin = 1;
                }
                else
                {
                    labels.HorizontalMargin = 10;
                    labels.VerticalMargin = 3;
                }
                columnChartTailLabel.Text = "Date Time";
                columnChartTailLabel.HorizontalMargin = 50;
                columnChartTailLabel.VerticalMargin = 97;
                columnChartTailLabel.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                columnChartTailLabel.TextProps.Backplane.Visible = false;
                columnChartTailLabel.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Bottom;
                columnChartTailLabel.TextProps.Font = new Font("Arial", 10);
                columnChartTailLabel.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                chartControls[tables_cnt].Labels.Add(columnChartTailLabel);
                ChartLabelTail.Text = "Users";
                ChartLabelTail.HorizontalMargin = 10;
                ChartLabelTail.VerticalMargin = 50;
                ChartLabelTail.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                ChartLabelTail.TextProps.Backplane.Visible = false;
                ChartLabelTail.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Bottom;
                ChartLabelTail.TextProps.Font = new Font("Arial", 10);
                ChartLabelTail.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                ChartLabelTail.TextProps.Orientation = 90;
                ChartLabelTail.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                chartControls[tables_cnt].Labels.Add(ChartLabelTail);
                // Set again on each pass, so each chart's stamp is the time its own pass ran.
                InfinityHeaderTailLabel.Text = "Created On: " + DateTime.Now.ToString();
                InfinityHeaderTailLabel.HorizontalMargin = 10;
                InfinityHeaderTailLabel.VerticalMargin = 100;
                InfinityHeaderTailLabel.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                InfinityHeaderTailLabel.TextProps.Backplane.Visible = false;
                InfinityHeaderTailLabel.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                InfinityHeaderTailLabel.TextProps.FillEffect.Color = Color.Black;
                InfinityHeaderTailLabel.TextProps.Font = new Font("Arial", 10);
                InfinityHeaderTailLabel.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;

                if (DataObject.BShowDateTime)
                {
                    chartControls[tables_cnt].Labels.Add(InfinityHeaderTailLabel);
                    // Indexed by the chart's slot, like the entry for the combined chart.
                    DataObject.strCreatedDateTimeInMove[tables_cnt] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[tables_cnt] = null;
                }
                // Added before the empty-filter and no-data checks, so items skipped below still
                // add entries here.
                DataObject.ArlCreatedDateTime.Add(InfinityHeaderTailLabel);
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);


                // Built the same way as in the combined loops: base filters first, then the item's
                // own value for the iterated dimension.
                objData = new localhost.DataContractFlex();
                objData.StartTimeFrame = strTimeFrame[0].ToString();
                objData.EndTimeFrame = strTimeFrame[1].ToString();
                objData.AppName = strApp;
                objData.ServerName = strServer;
                objData.UserName = strUser1;
                objData.HostName = strHost1;
                objData.AppGroup = strAppGroup;
                objData.ServerGroup = strServerGroup;
                objData.UserGroup = strUserGroup;
                objData.HostGroup = strHostGroup;
                objData.GroupName = strCaption;
                objData.SelectedTabName = DataObject.SelectedTabName;
                objData.MinDate = dtstartingDate;
                objData.MaxDate = dtenddate;
                objData.Interval = DataObject.StrInterval;
                objData.SelectedTabName = DataObject.SelectedTabName;
                objData.ConcurrentUsage = DataObject.BConcurrentUsage;
                if (strMultiInOne == "Features")
                {
                    objData.AppName = arlappName[itemIndex].ToString();
                }
                else if (strMultiInOne == "Feature Groups")
                {
                    objData.AppGroup = arlappName[itemIndex].ToString();
                }
                else if (strMultiInOne == "Servers")
                {
                    objData.ServerName = arlappName[itemIndex].ToString();
                }
                else if (strMultiInOne == "Server Groups")
                {
                    objData.ServerGroup = arlappName[itemIndex].ToString();
                }
                else if (strMultiInOne == "Users")
                {
                    objData.UserName = arlappName[itemIndex].ToString();
                }
                else if (strMultiInOne == "User Groups")
                {
                    objData.UserGroup = arlappName[itemIndex].ToString();
                }
                else if (strMultiInOne == "Hosts")
                {
                    objData.HostName = arlappName[itemIndex].ToString();
                }
                else if (strMultiInOne == "Host Groups")
                {
                    objData.HostGroup = arlappName[itemIndex].ToString();
                }
                // An item whose filters are all empty gives no chart and gives its slot back.
                if (objData.AppName == string.Empty && objData.ServerName == string.Empty && objData.UserName == string.Empty && objData.HostName == string.Empty && objData.AppGroup == string.Empty && objData.ServerGroup == string.Empty && objData.UserGroup == string.Empty && objData.HostGroup == string.Empty)
                {
                    // Undoing the slot increment makes the next item write to the same index,
                    // replacing the control created for this item.
                    tables_cnt = tables_cnt - 1;
                    addingtablecounts = addingtablecounts - 1;
                    continue;
                }
                else
                {
                    dtaAppRate = new DataSet();
                    // dtaAppRate stays null if the service throws; the catch below returns before
                    // it is used.
                    dtaAppRate = null;
                    try
                    {
                        // A new client for each item. Any failure is handled by the catch below.
                        myservice = new localhost.MyServiceClient();
                        dtaAppRate = myservice.GetDataForUniqueUserChart(objData);

                        // Rows.Count is never negative, so this test matches the <= 0 test in the
                        // combined loops.
                        if (dtaAppRate.Tables[0].Rows.Count == 0)
                        {
                            bNoData = true;
                            if (strNoData.ToString() == string.Empty)
                                strNoData = "'" + arlappNameDesc[itemIndex].ToString() + "'";
                            else
                                strNoData = strNoData + ",  '" + arlappNameDesc[itemIndex].ToString() + "'";
                            // Gives the slot back, in the same way as for an item with empty
                            // filters.
                            tables_cnt = tables_cnt - 1;
                            addingtablecounts = addingtablecounts - 1;
                            continue;
                        }
                        else
                        {
                            // Each item gets its own export table, named after the item's
                            // description.
                            Global.dtExportData[tables_cnt] = new System.Data.DataTable();
                            // The returned table itself is stored, so the rename below applies to
                            // it. The later de-duplication swaps the DataSet entry, but this
                            // reference stays on the returned rows.
                            Global.dtExportData[tables_cnt] = dtaAppRate.Tables[0];
                            Global.dtExportData[tables_cnt].TableName = arlappNameDesc[itemIndex].ToString();
                            // Drill-down details are inserted at the chart's slot.
                            DataObject.DrillDownInfoList.Insert(tables_cnt, objData);
                        }
                    }
                    catch (Exception err)
                    {
                        // Any failure ends the whole build with an empty array. Auto-chart runs
                        // log it, and interactive runs show the message.
                        if (Global.bAutoChart)
                        {
                            CGlobalLogging.Error("Error4", err.Source + " " + err.StackTrace + " " + err.Message);
                        }
                        else
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, err.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                        }
                        return new Xceed.Chart.ChartControl[1001];
                    }
                    long UniqueUser = 0;
                    try
                    {
                        // Same maximum as for the combined chart. On failure, it stays 0.
                        UniqueUser = Convert.ToInt64(dtaAppRate.Tables[0].Compute("max(UniqueUser)", ""));
                    }
                    catch (System.Exception err)
                    {
                        CGlobalLogging.Error("Error65", err.Source + " " + err.StackTrace + " " + err.Message);
                    }
                    // The Y axis runs from 0 to the item's peak, so each tab is scaled to its own
                    // data.
                    chart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.MinMax;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.Min = 0;
                    // An item whose peak is 0 gives a Y range with both Min and Max at 0.
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(UniqueUser);
                    chart.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.EqualDivisions;
                    if (UniqueUser >= 10)
                    {
                        // With a peak of 87, the axis runs from 0 to 87 and the step is
                        // Math.Round(8.7) = 9. A peak of 25 gives Math.Round(2.5) = 2, because
                        // midpoints round to the even number.
                        chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10);
                    }
                    else
                    {
                        chart.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                    }
                    // Applies only to preset runs whose preset is a quarter and whose interval is
                    // weekly.
                    if (DataObject.BPresetChecked)
                    {
                        if (DataObject.StrPresetValue == "Previous quarter" || DataObject.StrPresetValue == "This quarter")
                        {
                            if (DataObject.StrInterval == "1 week")
                            {
                                DateTime startDate = dtstartingDate;
                                // Moves the axis start back to the start of the week for weekly
                                // quarter presets. Sunday has offset 0, so on Monday-first
                                // cultures a Sunday start moves forward one day.
                                int weekOffset = (int)startDate.DayOfWeek;
                                culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                                // FirstDayOfWeek is compared by its enum name. A Wednesday start
                                // has offset 3: Monday-first cultures move it back 2 days to
                                // Monday, and others move it back 3 days to Sunday.
                                if (culture.DateTimeFormat.FirstDayOfWeek.ToString() == "Monday")
                                {
                                    startDate = startDate.AddDays(-weekOffset + 1);
                                }
                                else
                                {
                                    startDate = startDate.AddDays(-weekOffset);
                                }
                                // This minimum can still be replaced below when the first returned
                                // row is at or before the start date.
                                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = startDate.ToOADate();
                            }
                        }
                    }
                    if (!DataObject.BFillEffectChecked)
                    {
                        // One series per chart, with the same name and colour on every tab.
                        LineSeries lineSeries = (LineSeries)chart.Series.Add(SeriesType.Line);
                        lineSeries.DataLabels.Mode = DataLabelsMode.None;
                        lineSeries.LineStyle = LineSeriesStyle.Straight;
                        lineSeries.InflateMargins = false;
                        if (!DataObject.BShowMarkers)
                        {
                            lineSeries.Markers.Visible = false;
                        }
                        else
                        {
                            lineSeries.Markers.Visible = false;
                        }
                        if (DataObject.BColorOn)
                        {
                            // Every per-item line uses DodgerBlue in colour mode, because each tab
                            // shows a single item.
                            lineSeries.LineBorder.Color = Color.DodgerBlue;
                            lineSeries.LineFillEffect.SetSolidColor(Color.DodgerBlue);
                            lineSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.DodgerBlue);
                            lineSeries.Markers.FillEffect.SetSolidColor(Color.DodgerBlue);
                            lineSeries.Markers.Border.Color = Color.DodgerBlue;
                            lineSeries.Markers.Style = PointStyle.Rhombus;
                            lineSeries.Markers.Width = 0.5f;
                        }
                        else if (!DataObject.BColorOn)
                        {
                            lineSeries.LineBorder.Color = Color.Black;
                            lineSeries.LineFillEffect.SetSolidColor(Color.Black);
                            lineSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            lineSeries.Markers.FillEffect.SetSolidColor(Color.Black);
                            lineSeries.Markers.Border.Color = Color.Black;
                        }
                        LegendItemEffectProperties effects = lineSeries.DataLabels.Text.Backplane.StandardFrame;
                        // No multi-line mode is needed for a single series, whatever chart type is
                        // selected.
                        lineSeries.MultiLineMode = MultiLineMode.None;
                        lineSeries.DataLabels.Mode = DataLabelsMode.None;
                        chart.Series[0].GetDataSeries(DataSeriesMask.YValues, DataSeriesMask.NumberOfValues, false);
                        long totalrecords1 = 0;
                        DataResampler dataResampler = new DataResampler();
                        DataResampler dataResamplerY = new DataResampler();
                        DataResampler dataResamplerX = new DataResampler();
                        totalrecords1 = dtaAppRate.Tables[0].Rows.Count;
                        // Same resampling rules as for the combined chart.
                        if (totalrecords1 > 32000)
                        {
                            bResample = true;
                        }
                        else
                        {
                            bResample = false;
                            totalrecords1 = ((totalrecords1 / 6400) / 4) * 6400 * 4;
                        }
                        if (bResample)
                        {
                            dataResampler.Reset();
                            dataResamplerY.Reset();
                            dataResamplerX.Reset();
                            dataResampler.MaxAllowedDataPoints = 6400;
                            dataResampler.ValuesCount = Convert.ToInt32(totalrecords1);
                            dataResamplerY.MaxAllowedDataPoints = 6400;
                            dataResamplerY.ValuesCount = Convert.ToInt32(totalrecords1);
                            dataResamplerX.MaxAllowedDataPoints = 6400;
                            dataResamplerX.ValuesCount = Convert.ToInt32(totalrecords1);
                        }
                        System.Data.DataTable dt;
                        // Duplicates are removed before the minimum check and before plotting, as
                        // in the combined loops.
                        dt = clsErrorLog.RemoveDuplicate(dtaAppRate.Tables[0]);
                        dtaAppRate.Tables.RemoveAt(0);
                        dtaAppRate.Tables.Add(dt);

                        if (dtaAppRate.Tables[0] != null && dtaAppRate.Tables[0].Rows.Count > 0)
                        {
                            if (dtstartingDate >= Convert.ToDateTime(dtaAppRate.Tables[0].Rows[0]["dtDateTime"]))
                            {
                                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(dtaAppRate.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                            }
                        }
                        for (int i1 = 0; i1 < dtaAppRate.Tables[0].Rows.Count; i1++)
                        {
                            DateTime date = Convert.ToDateTime(dtaAppRate.Tables[0].Rows[i1]["dtDateTime"].ToString());
                            if (bResample)
                            {
                                dataResampler.AddValueY(Convert.ToInt32(Convert.ToInt32(dtaAppRate.Tables[0].Rows[i1]["UniqueUser"].ToString())));
                                dataResampler.AddValueX(date.ToOADate());
                            }
                            else
                            {
                                ((ArrayList)lineSeries.Values).Add(Convert.ToInt32(dtaAppRate.Tables[0].Rows[i1]["UniqueUser"].ToString()));
                                ((ArrayList)lineSeries.XValues).Add(date.ToOADate());
                            }
                        }
                        if (bResample)
                        {
                            int lstcnt = dataResampler.arrValuesY.Count;
                            for (int j = 0; j <= lstcnt - 1; j++)
                            {
                                ((ArrayList)lineSeries.Values).Add(dataResampler.arrValuesY[j]);
                            }
                            lstcnt = dataResampler.arrValuesX.Count;
                            for (int j = 0; j <= lstcnt - 1; j++)
                            {
                                ((ArrayList)lineSeries.XValues).Add(dataResampler.arrValuesX[j]);
                            }
                        }
                        // The legend text is the same fixed name on every tab. The item is
                        // identified by the title and the tab caption.
                        lineSeries.Name = "Unique User";
                        lineSeries.UseXValues = true;
                        lineSeries.Visible = true;
                        chart.Axis(StandardAxis.PrimaryX).Visible = true;
                    }
                    else
                    {
                        // Area variant of the per-item series, with a black border in both colour
                        // modes.
                        AreaSeries areaSeries = (AreaSeries)chart.Series.Add(SeriesType.Area);
                        areaSeries.DataLabels.Mode = DataLabelsMode.None;
                        areaSeries.Legend.Mode = SeriesLegendMode.UseSeriesFill;
                        areaSeries.InflateMargins = false;
                        areaSeries.Markers.Visible = false;
                        if (DataObject.BColorOn)
                        {
                            areaSeries.AreaBorder.Color = Color.Black;
                            areaSeries.AreaFillEffect.SetSolidColor(Color.DodgerBlue);
                            areaSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.DodgerBlue);
                            areaSeries.Markers.FillEffect.SetSolidColor(Color.DodgerBlue);
                            areaSeries.Markers.Border.Color = Color.DodgerBlue;
                            areaSeries.Markers.Style = PointStyle.Rhombus;
                            areaSeries.Markers.Width = 0.5f;
                        }
                        else if (!DataObject.BColorOn)
                        {
                            areaSeries.AreaBorder.Color = Color.Black;
                            areaSeries.AreaFillEffect.SetSolidColor(Color.Black);
                            areaSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                            areaSeries.Markers.FillEffect.SetSolidColor(Color.Black);
                            areaSeries.Markers.Border.Color = Color.Black;
                        }
                        LegendItemEffectProperties effects = areaSeries.DataLabels.Text.Backplane.StandardFrame;
                        areaSeries.MultiAreaMode = MultiAreaMode.None;
                        areaSeries.DataLabels.Mode = DataLabelsMode.None;
                        chart.Series[0].GetDataSeries(DataSeriesMask.YValues, DataSeriesMask.NumberOfValues, false);
                        long totalrecords1 = 0;
                        DataResampler dataResampler = new DataResampler();
                        DataResampler dataResamplerY = new DataResampler();
                        DataResampler dataResamplerX = new DataResampler();
                        totalrecords1 = dtaAppRate.Tables[0].Rows.Count;
                        if (totalrecords1 > 32000)
                        {
                            bResample = true;
                        }
                        else
                        {
                            bResample = false;
                            totalrecords1 = ((totalrecords1 / 6400) / 4) * 6400 * 4;
                        }
                        if (bResample)
                        {
                            dataResampler.Reset();
                            dataResamplerY.Reset();
                            dataResamplerX.Reset();
                            dataResampler.MaxAllowedDataPoints = 6400;
                            dataResampler.ValuesCount = Convert.ToInt32(totalrecords1);
                            dataResamplerY.MaxAllowedDataPoints = 6400;
                            dataResamplerY.ValuesCount = Convert.ToInt32(totalrecords1);
                            dataResamplerX.MaxAllowedDataPoints = 6400;
                            dataResamplerX.ValuesCount = Convert.ToInt32(totalrecords1);
                        }
                        System.Data.DataTable dt;
                        dt = clsErrorLog.RemoveDuplicate(dtaAppRate.Tables[0]);
                        dtaAppRate.Tables.RemoveAt(0);
                        dtaAppRate.Tables.Add(dt);
                        if (dtaAppRate.Tables[0] != null && dtaAppRate.Tables[0].Rows.Count > 0)
                        {
                            if (dtstartingDate >= Convert.ToDateTime(dtaAppRate.Tables[0].Rows[0]["dtDateTime"]))
                            {
                                chart.Axis(StandardAxis.PrimaryX).DateTimeScale.Min = Convert.ToDateTime(dtaAppRate.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                            }
                        }
                        for (int i1 = 0; i1 < dtaAppRate.Tables[0].Rows.Count; i1++)
                        {
                            DateTime date = Convert.ToDateTime(dtaAppRate.Tables[0].Rows[i1]["dtDateTime"].ToString());
                            if (bResample)
                            {
                                dataResampler.AddValueY(Convert.ToInt32(Convert.ToInt32(dtaAppRate.Tables[0].Rows[i1]["UniqueUser"].ToString())));
                                dataResampler.AddValueX(date.ToOADate());
                            }
                            else
                            {
                                ((ArrayList)areaSeries.Values).Add(Convert.ToInt32(dtaAppRate.Tables[0].Rows[i1]["UniqueUser"].ToString()));
                                ((ArrayList)areaSeries.XValues).Add(date.ToOADate());
                            }
                        }
                        if (bResample)
                        {
                            int lstcnt = dataResampler.arrValuesY.Count;
                            for (int j = 0; j <= lstcnt - 1; j++)
                            {
                                ((ArrayList)areaSeries.Values).Add(dataResampler.arrValuesY[j]);
                            }
                            lstcnt = dataResampler.arrValuesX.Count;
                            for (int j = 0; j <= lstcnt - 1; j++)
                            {
                                ((ArrayList)areaSeries.XValues).Add(dataResampler.arrValuesX[j]);
                            }
                        }
                        areaSeries.Name = "Unique User";
                        areaSeries.UseXValues = true;
                        areaSeries.Visible = true;
                        chart.Axis(StandardAxis.PrimaryX).Visible = true;
                    }
                    // Tabs are created only for interactive runs with a tab control. Otherwise,
                    // the charts exist only in the returned array.
                    if (objSchedule == null)
                    {
                        if (DataObject.tabControl != null)
                        {
                            // A negative count means slots were given back, so the tab at the
                            // reused index is removed before a new one is created.
                            if (addingtablecounts < 0)
                            {
                                DataObject.tabControl.Tabs.RemoveAt(tables_cnt);
                            }
                            // Chart and tab line up by index: the new tab is expected at
                            // tables_cnt.
                            DataObject.tabControl.CreateTab(arlappNameDesc[itemIndex].ToString());
                            TabItem item = new TabItem();
                            item.Name = arlappName[itemIndex].ToString();
                            item.Text = intserverNoOfFeature.ToString();
                            // The tab at tables_cnt receives the chart control, so the tab list
                            // and the slot numbers must stay aligned.
                            DataObject.tabControl.Tabs[tables_cnt].ImageIndex = 0;
                            // The chart goes into the tab's attached panel and fills it through
                            // its Dock setting.
                            DataObject.tabControl.Tabs[tables_cnt].AttachedControl.Controls.Add(chartControls[tables_cnt]);
                        }
                    }
                    Legend InfinityLegend1 = chartControls[tables_cnt].Legends[0];
                    InfinityLegend1.Data.TextProps.TextType = TextType.Html;
                    // The legend margin is 96 here, compared with 98 on the combined chart.
                    InfinityLegend1.HorizontalMargin = 96;
                    InfinityLegend1.VerticalMargin = 15;
                    // The title and axis colours are read again for each chart, with the same
                    // rules for 0 and missing keys as on the combined chart.
                    RegistryKey rkClientSettings = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                    RegistryKey rkClientSettings1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                    if (rkClientSettings != null)
                    {
                        if (Convert.ToInt32(rkClientSettings.GetValue("iTitleColor")) != 0)
                        {
                            labels.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings.GetValue("iTitleColor")));
                        }
                        else
                        {
                            labels.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                        }
                    }
                    else
                    {
                        labels.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                    if (rkClientSettings1 != null)
                    {
                        if (Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")) != 0)
                        {
                            columnChartTailLabel.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                            ChartLabelTail.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                            InfinityHeaderTailLabel.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                            chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                            chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                            InfinityLegend1.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(rkClientSettings1.GetValue("iAxisColor")));
                        }
                        else
                        {
                            columnChartTailLabel.TextProps.FillEffect.Color = Color.Black;
                            ChartLabelTail.TextProps.FillEffect.Color = Color.Black;
                            InfinityHeaderTailLabel.TextProps.FillEffect.Color = Color.Black;
                            chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                            chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                            InfinityLegend1.Data.TextProps.FillEffect.Color = Color.Black;
                        }
                    }
                    else
                    {
                        columnChartTailLabel.TextProps.FillEffect.Color = Color.Black;
                        ChartLabelTail.TextProps.FillEffect.Color = Color.Black;
                        InfinityHeaderTailLabel.TextProps.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        chart.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        InfinityLegend1.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                    // Success is set for every chart made in this pass.
                    DataObject.BSuccess = true;
                    DataObject.BFirstChartReturn = false;
                    DataObject.BSecondChartReturn = false;
                    // Auto-chart runs apply the settings and save each chart at once. Interactive
                    // runs get their settings in the loop at the end.
                    if (Global.bAutoChart)
                    {
                        if (chartControls[tables_cnt] != null)
                        {
                            #region Setting chart type type

                            chartControls[tables_cnt].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControls[tables_cnt].Charts[0]);

                            #endregion
                        }
                        new CommonMethosService().SaveImage(chartControls[tables_cnt], DataObject, objSchedule);
                    }
                }
            }
            if (!Global.bAutoChart)
            {
                if (bNoData)
                {
                    // Lists every item in the per-item pass that returned no rows.
                    DevComponents.DotNetBar.MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + strNoData.ToString() + string.Empty, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                    chartControls[tables_cnt].Clear();
                }
            }
            // Settings are applied to every slot from the first new tab on, and the loop stops at
            // the first empty slot.
            for (int i1 = from_days_count; i1 < chartControls.Length; i1++)
            {
                if (chartControls[i1] == null)
                    break;
                #region Setting chart type type

                // In auto-chart runs, these charts already had the settings applied inside the
                // loop, so they receive them a second time here.
                chartControls[i1].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, chartControls[i1].Charts[0]);

                #endregion
            }
            // The array holds the combined chart at its slot and the per-item charts from
            // from_days_count on. Slots not written here keep whatever RemoveTabItem left in them.
            return chartControls;
        }
    }
}
