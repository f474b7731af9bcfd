/*
 * Draws a unique-user chart with one line or area series per entry of a chosen list, all on one
 * date-time axis. The one-argument method either records this class for a scheduled run or calls
 * the two-argument method, which does everything in one pass. It checks the combination, warns
 * about large year requests, builds the header from the GroupName parts, styles the slot returned
 * by RemoveTabItem with registry colours, then queries the web service for each entry and plots
 * the result. Finally it colours the legend and labels, saves an image for schedules, reports
 * entries without data and reapplies saved settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Utilities;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using SoldeVo.localhost;
using System.Collections;
using System.Diagnostics;
using Microsoft.Win32;
using DevComponents.DotNetBar;

namespace SoldeVo
{
    /// <summary>
    /// Builds one unique-user chart with one line or area series per entry of the chosen "multiple
    /// in one" list, all sharing the same time axis.
    /// </summary>
    public class clsUniqueUserMultipleInOne
    {
        /// <summary>
        /// Sets the chart library's license key on its static Licenser each time an instance is
        /// created, so the key is in place before either chart method runs.
        /// </summary>
        public clsUniqueUserMultipleInOne()
        {
            Xceed.Chart.Licenser.LicenseKey ="YOUR-XCEED-CHART-LICENSE-KEY";
        }
        /// <summary>
        /// Entry point used by the UI. In auto-chart mode it draws nothing here: it records this
        /// class name on DataObject and returns an array with one null slot.
        /// </summary>
        public ChartControl[] UniqueUserMultipleInOneChart(DataObject DataObject)
        {
            // Global.bAutoChart is a shared flag, not a parameter, so the same DataObject takes a
            // different path depending on the mode that is set when the call is made.
            if (Global.bAutoChart)
            {
                // The name is kept in a DataMember, so it goes wherever the DataObject is
                // serialized. The compiler does not link the string to this class, so a rename
                // does not update it.
                DataObject.ChartClsToCall = "clsUniqueUserMultipleInOne";
                // The only slot is null, so a caller that reads this array finds no chart to show.
                return new ChartControl[1];
            }
            else
            {
                // A null schedule means no image is saved, the tab text is updated when a tab
                // control exists, and ApplySeeting runs only in the closing loop.
                return UniqueUserMultipleInOneChart(DataObject, null);
            }
        }
        /// <summary>
        /// Fills the chart tab chosen by DataObject and returns the chart array. A non-null
        /// objSchedule marks a scheduled run, which saves the finished chart as an image.
        /// </summary>
        public ChartControl[] UniqueUserMultipleInOneChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            // Start slot for the closing ApplySeeting loop. It is assigned once the tab slot has
            // been chosen.
            int itemIndex = -1;
            string AppName = "";
            string ServerName = "";
            string UserName = "";
            string HostName = "";
            string AppGroup = "";
            string ServerGroup = "";
            string UserGroup = "";
            string HostGroup = "";
            // Records the chosen kind once, so each loop pass can decide which request field to
            // overwrite with the current entry without reading DataObject.MultipleInOne again.
            string NonSqlData = "";
            string GroupName = "";
            string AppDesc = "";
            string ServerDesc = "";
            string Title = "";
            string SubTitle = "";
            string UserHostTitle = "";
            string strData = "";
            // Collects the names of entries whose query returned no rows, each in single quotes,
            // for the message shown after the loops.
            string arlNodatacount = "";
            // Set when at least one entry returned no rows. It triggers the message box in
            // interactive runs and SaveText in every run.
            bool bNoDataFLE = false;
            // Set only after an entry's rows have been merged, so true means at least one series
            // was added. It gates the legend and label colours, the result flags and the scheduled
            // image.
            Boolean bSuccess = false;
            string[] sDateTime;
            // TimeFrame must hold at least one '-', because index 0 and index 1 of the split are
            // read below. For example, "a-b" gives the start "a" and the end "b".
            sDateTime = DataObject.TimeFrame.Split('-');

            // One unseeded generator per call serves the default colour case of both loops.
            Random rc = new Random();

            // Both stay empty when MultipleInOne matches none of the eight kinds below. In that
            // case neither loop runs, no series is drawn and bSuccess stays false.
            ArrayList MultipleInOnelist = new ArrayList();
            ArrayList MultipleInOneDescList = new ArrayList();

            // Built before the try block, so a TimeFrame without '-' throws
            // IndexOutOfRangeException straight to the caller instead of being logged. Each loop
            // pass below replaces this object with a new one.
            localhost.DataContractFlex objDataContractFlex = new localhost.DataContractFlex();
            objDataContractFlex.StartTimeFrame = sDateTime[0].ToString();
            objDataContractFlex.EndTimeFrame = sDateTime[1].ToString();

            // One service client serves every entry, so each entry costs one synchronous round
            // trip, in list order.
            localhost.MyServiceClient obj = new localhost.MyServiceClient();
            // Placeholder of 1001 slots. RemoveTabItem replaces it with the array that is actually
            // drawn into.
            ChartControl[] myChart = new ChartControl[1001];

            // Everything from here on is one try block. A failure in any step, even a single bad
            // row of one entry, abandons all later steps and entries. The method still goes on to
            // the no-data report, the ApplySeeting loop and the return.
            try
            {
                // Both lists are appended to below. A DataObject received through
                // DataContractSerializer can hold null here, because that serializer does not run
                // the constructor.
                if (DataObject.ArlCreatedDateTime == null)
                {
                    DataObject.ArlCreatedDateTime = new System.Collections.ArrayList();
                }
                if (DataObject.ICurrentChartType == null)
                {
                    DataObject.ICurrentChartType = new System.Collections.ArrayList();
                }
                // Strips the word "minutes" so that later checks can compare the bare interval
                // text.
                DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();

                // On the FeatureServer tab only the feature and server filters are taken, so the
                // user and host filters stay empty. The Group tab fills all eight. Any other tab
                // name leaves every filter empty, and then only the field replaced for each entry
                // reaches the service.
                if (DataObject.SelectedTabName == "FeatureServer")
                {                    
                    AppName = DataObject.AppName;
                    ServerName = DataObject.ServerName;
                    AppGroup = DataObject.FSFeatureGroupList;
                    ServerGroup = DataObject.FSServerGroupList;
                    AppDesc = DataObject.AppNameDesc;
                    ServerDesc = DataObject.ServerNameDesc;
                }
                else if (DataObject.SelectedTabName == "Group")
                {
                    // The Group tab reads its feature and server names from the *Group members and
                    // its descriptions from the *DescGroup members. The descriptions feed the
                    // title text below.
                    AppName = DataObject.FeatureNameGroup;
                    ServerName = DataObject.ServerNameGroup;
                    UserName = DataObject.UserName;
                    HostName = DataObject.HostName;
                    AppGroup = DataObject.AppGroup;
                    ServerGroup = DataObject.ServerGroup;
                    UserGroup = DataObject.UserGroup;
                    HostGroup = DataObject.HostGroup;
                    AppDesc = DataObject.FeatureNameDescGroup;
                    ServerDesc = DataObject.ServerNameDescGroup;
                }

                // These local copies go into each service request and set the axis range. The
                // header's date line reads DataObject.FromDate and ToDate directly, which hold the
                // same values.
                DateTime FromDate = DataObject.FromDate;
                DateTime ToDate = DataObject.ToDate;
                GroupName = DataObject.GroupName;
                // The combination name must contain the selected "multiple in one" kind. Otherwise
                // the method returns an empty 1001-slot array and draws nothing.
                if (GroupName.Contains(DataObject.MultipleInOne) == false)
                {
                    // Auto-chart runs skip the prompt and return without a message. This early
                    // return also skips SaveText and the closing ApplySeeting loop.
                    if (!Global.bAutoChart)
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                    }
                    // Every slot of this array is null, so the caller gets no chart.
                    return new ChartControl[1001];
                }
                // Picks the list that supplies one series per entry, plus the list that supplies
                // each series name. For users, hosts and groups the same list serves both.
                if (DataObject.MultipleInOne == "Features")
                {
                    // Features and Servers keep separate name and description lists. Entry i of
                    // AppNameList is labelled with entry i of AppNameDescList, so the two lists
                    // must match in length and order, or the name lookup throws.
                    MultipleInOnelist = DataObject.AppNameList;
                    MultipleInOneDescList = DataObject.AppNameDescList;
                    NonSqlData = "Features";
                }
                else if (DataObject.MultipleInOne == "Servers")
                {
                    MultipleInOnelist = DataObject.ServerNameList;
                    MultipleInOneDescList = DataObject.ServerNameDescList;
                    NonSqlData = "Servers";
                }
                else if (DataObject.MultipleInOne == "Users")
                {
                    // For users and hosts the name sent to the service is also the series name and
                    // the text shown for an entry with no data.
                    MultipleInOnelist = DataObject.ArlUsers;
                    MultipleInOneDescList = DataObject.ArlUsers;
                    NonSqlData = "Users";
                }
                else if (DataObject.MultipleInOne == "Hosts")
                {
                    MultipleInOnelist = DataObject.ArlHosts;
                    MultipleInOneDescList = DataObject.ArlHosts;
                    NonSqlData = "Hosts";
                }
                else if (DataObject.MultipleInOne == "Feature Groups")
                {
                    // Group kinds also use one list for both purposes, so the group name itself
                    // appears in the legend.
                    MultipleInOnelist = DataObject.AppGroupList;
                    MultipleInOneDescList = DataObject.AppGroupList;
                    NonSqlData = "Feature Groups";
                }
                else if (DataObject.MultipleInOne == "Server Groups")
                {
                    MultipleInOnelist = DataObject.ServerGroupList;
                    MultipleInOneDescList = DataObject.ServerGroupList;
                    NonSqlData = "Server Groups";
                }
                else if (DataObject.MultipleInOne == "User Groups")
                {
                    MultipleInOnelist = DataObject.UserGroupList;
                    MultipleInOneDescList = DataObject.UserGroupList;
                    NonSqlData = "User Groups";
                }
                else if (DataObject.MultipleInOne == "Host Groups")
                {
                    MultipleInOnelist = DataObject.HostGroupList;
                    MultipleInOneDescList = DataObject.HostGroupList;
                    NonSqlData = "Host Groups";
                }

                // Days counts whole days only, so a range from the 1st at 00:00 to the 3rd at
                // 12:00 still gives 2 before the +1 below.
                TimeSpan time = ToDate.Subtract(FromDate);

                // Inclusive day count. From the 1st to the 3rd gives 2 + 1 = 3, and a single day
                // gives 1. It drives the header date line and the tick step below.
                long DiffDates = time.Days + 1;

                // Set again for each entry below: true when that entry's rows go through the
                // resampler.
                bool IsVersionContinuousAxis = true;

                // These flags are cleared before any early return. After a run, BReturn is
                // therefore true only when the user declined the large-data prompt.
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;
                int number;
                DataObject.BReturn = false;

                // The point-count warning appears only in interactive runs and only when
                // BMoreThanTenThousand is false. It applies only to the year presets at the listed
                // intervals.
                if (Global.bAutoChart == false && DataObject.BMoreThanTenThousand == false)
                {
                    // Starts as No, so a branch that shows no prompt can never count as a Yes.
                    // Such branches also clear bisPreSetValue, which skips the answer check
                    // altogether.
                    System.Windows.Forms.DialogResult w = System.Windows.Forms.DialogResult.No;
                    bool bisPreSetValue = true;

                    // StrInterval has already lost the word "minutes", so "60 minutes" is compared
                    // here as "60". Any other interval, such as "1 week", skips the prompt through
                    // the final else.
                    if (DataObject.StrInterval == "60")
                    {
                        // Only the two year presets prompt. The interval "60" with any other
                        // preset, such as "This Month", goes ahead without asking.
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            w = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                        }
                        else
                            bisPreSetValue = false;
                    }
                    else if (DataObject.StrInterval == "30")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            w = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                        }
                        else
                            bisPreSetValue = false;
                    }
                    else if (DataObject.StrInterval == "20")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {

                            w = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                        }
                        else
                            bisPreSetValue = false;
                    }
                    else if (DataObject.StrInterval == "10")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            w = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                        }
                        else
                            bisPreSetValue = false;
                    }
                    else if (DataObject.StrInterval == "6")
                    {
                        if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                        {
                            w = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                        }
                        else
                            bisPreSetValue = false;
                    }
                    else
                    {
                        bisPreSetValue = false;
                    }

                    // Any answer other than Yes sets BReturn and returns an empty array before any
                    // chart or web service work is done.
                    if (bisPreSetValue == true)
                    {
                        // Yes keeps going with the wait cursor shown through the fetch and
                        // drawing. No, or closing the box, takes the return below.
                        if (w == System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        }
                        else
                        {
                            DataObject.BReturn = true;
                            return new ChartControl[1001];
                        }
                    }
                }
              
                try
                {
                    number = 0;
                    // Finds the first '-' in GroupName. The prefix keeps its trailing space, so
                    // "Features - Servers" yields "Features ". With no '-' the index runs past the
                    // end, and the empty catch leaves the titles blank.
                    while ((GroupName[number].ToString() != "-"))
                    {
                        number = number + 1;
                    }

                    // Only these four spellings match, each with its trailing space. A first part
                    // that names users, hosts or their groups matches none of them, and Title
                    // stays empty.
                    if (GroupName.Substring(0, number) == "Servers ")
                    {
                        // A comma in the description means several items were chosen, so the
                        // plural label is used: "a, b" gives "Servers: a, b", while "a" gives
                        // "Server: a".
                        if (ServerDesc.IndexOf(",") == -1)
                            Title = "Server: " + ServerDesc;
                        else
                            Title = "Servers: " + ServerDesc;
                    }
                    else if (GroupName.Substring(0, number) == "Server Groups ")
                    {
                        // Group titles are read straight from DataObject on both tabs. A null
                        // title throws here, and the empty catch then leaves SubTitle and
                        // UserHostTitle blank as well.
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            Title = "Server Group: " + DataObject.ServerGroupTitle;
                        else
                            Title = "Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (GroupName.Substring(0, number) == "Features ")
                    {
                        // AppDesc holds AppNameDesc on the FeatureServer tab and
                        // FeatureNameDescGroup on the Group tab, so the same test serves both
                        // tabs.
                        if (AppDesc.IndexOf(",") == -1)
                            Title = "Feature: " + AppDesc;
                        else
                            Title = "Features: " + AppDesc;                       
                    }
                    else if (GroupName.Substring(0, number) == "Feature Groups ")
                    {
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            Title = "Feature Group: " + DataObject.AppGroupTitle;
                        else
                            Title = "Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    
                    // Skips the "- " after the prefix. For "Features - Servers - Users", number
                    // goes from 9 to 11 and combination becomes "Servers - Users".
                    number = number + 2;

                    // Takes everything from number to the end. If GroupName stops right after the
                    // first dash, for example "Features -", number is past the end, the call
                    // throws and the empty catch leaves only Title set.
                    string combination = GroupName.Substring(number, GroupName.Length - number);

                    // A second '-' means a three-part name. The middle part sets SubTitle, and the
                    // rest, such as "- Users", sets UserHostTitle.
                    if (combination.Contains("-"))
                    {
                        // The second scan starts again at 0 inside combination, so number now
                        // measures the middle part. For "Servers - Users" it stops at 8 and the
                        // middle part is "Servers ".
                        number = 0;
                        while ((combination[number].ToString() != "-"))
                        {
                            number = number + 1;
                        }

                        // The middle part is matched like the first part, including its trailing
                        // space, and gives the same wording with " - " in front.
                        if (combination.Substring(0, number) == "Servers ")
                        {
                         if (ServerDesc.IndexOf(",") == -1)
                              SubTitle = " - Server: " + ServerDesc;
                         else
                              SubTitle = " - Servers: " + ServerDesc;
                        }
                        else if(combination.Substring(0, number) == "Server Groups " )
                        {
                           if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                              SubTitle = " - Server Group: " + DataObject.ServerGroupTitle;
                           else
                              SubTitle = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                        else if (combination.Substring(0, number) == "Features ")
                        {
                           if (AppDesc.IndexOf(",") == -1)
                              SubTitle = " - Feature: " + AppDesc;
                           else
                              SubTitle = " - Features: " + AppDesc;
                        }
                         else if (combination.Substring(0, number) == "Feature Groups ")
                        {
                           if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                              SubTitle = " - Feature Group: " + DataObject.AppGroupTitle;
                           else
                              SubTitle = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        
                        // The remaining text keeps its leading "- ", which is why the comparisons
                        // below include it.
                        combination = combination.Substring(number, combination.Length - number);
                        // Only the four user and host kinds are recognised as a third part. Any
                        // other remainder leaves UserHostTitle empty, and the header then ends
                        // with SubTitle.
                        if (combination == "- Users")
                        {
                         if (DataObject.UserNameTitle.IndexOf(",") == -1)
                             UserHostTitle = " - User: " + DataObject.UserNameTitle;
                         else
                             UserHostTitle = " - Users: " + DataObject.UserNameTitle;
                        }
                        else if (combination == "- User Groups")
                        {
                           if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                              UserHostTitle = " - User Group: " + DataObject.UserGroupTitle;
                          else
                              UserHostTitle = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                        else if (combination == "- Hosts")
                        {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            UserHostTitle = " - Host: " + DataObject.HostNameTitle;
                        else
                            UserHostTitle = " - Hosts: " + DataObject.HostNameTitle;
                        }
                        else if (combination == "- Host Groups")
                        {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            UserHostTitle = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            UserHostTitle = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                        
                    }

                    else if (combination == "Servers")
                    {
                       // A two-part name has no second dash, so the whole remainder is compared
                       // with no trailing space. Users, hosts and their groups can appear here and
                       // then fill SubTitle instead of UserHostTitle.
                       if (ServerDesc.IndexOf(",") == -1)
                           SubTitle = " - Server: " + ServerDesc;
                       else
                           SubTitle = " - Servers: " + ServerDesc;                       
                    }
                    else if (combination == "Server Groups")
                    {
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            SubTitle = " - Server Group: " + DataObject.ServerGroupTitle;
                        else
                            SubTitle = " - Server Groups: " + DataObject.ServerGroupTitle;
                    }
                    else if (combination == "Features")
                    {
                        if (AppDesc.IndexOf(",") == -1)
                            SubTitle = " - Feature: " + AppDesc;
                        else
                            SubTitle = " - Features: " + AppDesc;
                    }
                    else if (combination == "Feature Groups")
                    {
                     if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                         SubTitle = " - Feature Group: " + DataObject.AppGroupTitle;
                     else
                         SubTitle = " - Feature Groups: " + DataObject.AppGroupTitle;
                    }
                    else if (combination == "Users")
                    {
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            SubTitle = " - User: " + DataObject.UserNameTitle;
                       else
                            SubTitle = " - Users: " + DataObject.UserNameTitle;
                    }
                    else if (combination == "User Groups")
                    {
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            SubTitle = " - User Group: " + DataObject.UserGroupTitle;
                        else
                            SubTitle = " - User Groups: " + DataObject.UserGroupTitle;
                    }
                    else if (combination == "Hosts")
                    {
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            SubTitle = " - Host: " + DataObject.HostNameTitle;
                        else
                            SubTitle = " - Hosts: " + DataObject.HostNameTitle;
                    }
                    else if (combination == "Host Groups")
                    {
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            SubTitle = " - Host Group: " + DataObject.HostGroupTitle;
                        else
                            SubTitle = " - Host Groups: " + DataObject.HostGroupTitle;
                    }
                }
                catch
                {
                }


                // Uses slot 0 unless new-tab mode is on. In that mode ITab counts from 1, so ITab
                // 3 draws into slot 2.
                int iTab = 0;

                if (DataObject.BNewChartinNewtabChecked == true)
                {
                    // A new-tab run with ITab 0 gives slot -1. The first access at that index
                    // throws, and the outer catch logs it.
                    iTab = DataObject.ITab;
                    iTab = iTab - 1;
                }
                // Remembered for the final ApplySeeting loop, which starts at this slot.
                itemIndex = iTab;
                // All later indexing uses the array that RemoveTabItem returns. That array must
                // hold a ChartControl at iTab, or the next statements throw into the outer catch.
                myChart = new CommonMethosService().RemoveTabItem(myChart, DataObject);

                if (objSchedule != null)
                {
                    // A blank image name on a schedule gets the same name as the tab.
                    if (objSchedule.ImageName.Trim().Equals(string.Empty))
                    {
                        // For example, MultipleInOne "Server Groups" gives "MultiServer
                        // GroupsInOne", space included. The tab text and the export table name
                        // follow the same pattern.
                        objSchedule.ImageName = "Multi" + DataObject.MultipleInOne + "InOne";
                    }
                }

                // Runs only when no schedule is given and a tab control is present. Tabs must then
                // hold an item at iTab.
                if (objSchedule == null && DataObject.tabControl != null)
                {
                    // The tab gets the same name a schedule gets for its image, so both can be
                    // matched by name.
                    DataObject.tabControl.Tabs[iTab].Text = "Multi" + DataObject.MultipleInOne + "InOne";
                }
                // Clear runs before any label or series is added, so everything below builds on a
                // freshly cleared chart in this slot.
                myChart[iTab].Clear();  
                myChart[iTab].Settings.RenderDevice = Xceed.Chart.GraphicsCore.RenderDevice.GDI;

                // The angle brackets are swapped out here because the header is rendered as HTML.
                // Left in, "<Unassigned>" would be read as a tag.
                if (Title.Contains("<Unassigned>") == true)
                {
                    Title = Title.Replace("<Unassigned>", "Unassigned");
                }
                if (SubTitle.Contains("<Unassigned>") == true)
                {
                    SubTitle = SubTitle.Replace("<Unassigned>", "Unassigned");
                }
                if (UserHostTitle.Contains("<Unassigned>") == true)
                {
                    UserHostTitle = UserHostTitle.Replace("<Unassigned>", "Unassigned");
                }

                // Title, SubTitle and UserHostTitle carry their own " - " separators, so they are
                // joined with nothing between them. For example, "Unique Users - Features: a -
                // Server: b".
                strData = "Unique Users - " + Title + SubTitle + UserHostTitle;

                // Ranges of two days or less add a date line, because the axis then shows times
                // only.
                if (DiffDates <= 2)
                {
                    // ToShortDateString follows the current culture, so this line matches the date
                    // format the axis takes from the same culture below.
                    strData = strData + ";<br/>Date range: " + DataObject.FromDate.ToShortDateString() + " to " + DataObject.ToDate.ToShortDateString();                   
                }

                ChartLabel headerLabel = new ChartLabel();

                // First tidies stray spaces and semicolons. It then escapes the text for HTML and
                // restores only the <br/> added above. Example: "A & B;<br/>x" becomes "A &amp;
                // B<br/>x".
                strData = strData.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<")
                                .Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;")
                                .Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");
                // AddHeader returns the label. It is kept in headerLabel so its colour can be set
                // again after the series are drawn.
                headerLabel = myChart[iTab].Labels.AddHeader(strData);

                headerLabel.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                headerLabel.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                headerLabel.TextProps.Backplane.Visible = false;
                headerLabel.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                // Default header colour. The same RGB value comes back later when no title colour
                // is stored.
                headerLabel.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);

                // Long headers get a smaller vertical margin than short ones.
                if (strData.Length > 120)
                {
                    // The horizontal margin is 10 in both branches. Only the vertical margin
                    // depends on length, 1 above 120 characters and 3 otherwise.
                    headerLabel.HorizontalMargin = 10;
                    headerLabel.VerticalMargin = 1;
                }
                else
                {
                    
                    headerLabel.HorizontalMargin = 10;
                    headerLabel.VerticalMargin = 3;
                }
                // This Text value is set on the chart control, separate from the header label
                // shown above the plot.
                myChart[iTab].Text = "Unique Users";
                // All axes, walls and series below belong to the first chart of this control.
                Xceed.Chart.Core.Chart chart = myChart[iTab].Charts[0];

                // In relative mode the margin values are proportions of the control rather than
                // pixels, so the plot keeps its layout when the tab is resized.
                chart.MarginMode = Xceed.Chart.GraphicsCore.MarginMode.Relative;
                chart.Margins = new System.Drawing.RectangleF(15, 12, 70, 70);
                // Grid colours and patterns are copied straight from DataObject, so whatever the
                // request holds, including default values, is used as is.
                chart.Axis(StandardAxis.YAxis).MajorGridLine.Color = DataObject.strYAxisColor;
                chart.Axis(StandardAxis.XAxis).MajorGridLine.Color = DataObject.strXAxisColor;

                chart.Axis(StandardAxis.YAxis).MajorGridLine.Pattern = DataObject.strYAxisPattern;
                chart.Axis(StandardAxis.XAxis).MajorGridLine.Pattern = DataObject.strXAxisPattern;

                chart.Axis(StandardAxis.XAxis).SetMajorShowAtWall(ChartWallType.Yz, true);

                // DateTime scale mode treats X values as OLE Automation dates. That is why every X
                // value and both axis limits go through ToOADate.
                chart.Axis(StandardAxis.XAxis).ScaleMode = AxisScaleMode.DateTime;
                chart.Axis(StandardAxis.XAxis).OuterTickLength = 1.5f;
                chart.Axis(StandardAxis.XAxis).MinorTickLength = 1;
                chart.Axis(StandardAxis.YAxis).NumericScale.MinorTickCount = 1;
                chart.Axis(StandardAxis.XAxis).DateTimeScale.MinorTickCount = 1;
                // Automatic range is turned off on both ends, so the Min and Max set next stay as
                // given instead of being fitted to the data.
                chart.Axis(StandardAxis.XAxis).DateTimeScale.AutoMin = false;
                chart.Axis(StandardAxis.XAxis).DateTimeScale.AutoMax = false;
                // The X axis is pinned to the requested dates, not fitted to the data. Line 1229
                // can only move the minimum earlier.
                chart.Axis(StandardAxis.XAxis).DateTimeScale.Min = FromDate.ToOADate();
                chart.Axis(StandardAxis.XAxis).DateTimeScale.Max = ToDate.ToOADate();
                // Custom mode makes the axis use CustomStep. Only the yearly interval below
                // switches to month mode.
                chart.Axis(StandardAxis.XAxis).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Custom;
                // Default tick step of 4 days 4 hours. The interval and range checks below
                // override it.
                TimeSpan customStep = new TimeSpan(4, 4, 0, 0);

               // Formatting a TimeSpan and parsing the text back gives the same value, so
               // CustomStep gets exactly 4 days 4 hours here, and the branches below get exactly
               // the spans they build.
               chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(customStep.ToString());
                // The axis end stays at ToDate instead of being rounded out to a tick.
                chart.Axis(StandardAxis.XAxis).DateTimeScale.RoundToTickMax = false;

                chart.Axis(StandardAxis.XAxis).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.DateTime;

                // The current thread's culture supplies the date and time patterns, so tick labels
                // follow the culture of the process that draws the chart.
                System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
                string shortDatepattern = ci.DateTimeFormat.ShortDatePattern;
                string shortTimepattern = ci.DateTimeFormat.ShortTimePattern;


                // Short dates are the default tick format. The month, year and two-day branches
                // below replace it.
                chart.Axis(StandardAxis.XAxis).ValueFormatting.CustomFormat = shortDatepattern;

                // White-to-white gradients are set first, so every surface has a defined gradient.
                // The registry colours below replace only the begin and end colours within these
                // gradients.
                myChart[iTab].Background.FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.WideDiagonalRight, Xceed.Chart.GraphicsCore.GradientVariant.Variant3, System.Drawing.Color.White, System.Drawing.Color.White);
                chart.Wall(ChartWallType.Yz).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant1, System.Drawing.Color.White, System.Drawing.Color.White);
                chart.Wall(ChartWallType.Xy).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant1, System.Drawing.Color.White, System.Drawing.Color.White);
                chart.Wall(ChartWallType.Zx).FillEffect.SetGradient(Xceed.Chart.GraphicsCore.GradientStyle.Horizontal, Xceed.Chart.GraphicsCore.GradientVariant.Variant1, System.Drawing.Color.White, System.Drawing.Color.White);
               
           

                // The four keys under the current user's client settings hold the begin and end
                // colours of the wall gradients and of the background. Any of them may be missing.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
                RegistryKey rkBGEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
                RegistryKey rkSurrBegin = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
                RegistryKey rkSurrEnd = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");
               
                // A missing key or a stored value of 0 both mean white. A non-zero value is read
                // as a full ARGB integer, alpha included.
                if (rk  != null)
                {
                    // A key that lacks this value returns null, and Convert.ToInt32(null) is 0, so
                    // that case also means white. A value that is not a number throws into the
                    // outer catch.
                    int result = System.Convert.ToInt32(rk.GetValue("iChartBegin"));
                    if (result != 0)
                    {
                        // FromArgb reads the top byte as alpha, so a stored value such as 255,
                        // with no alpha bits set, gives a fully transparent colour.
                        System.Drawing.Color Delcolor = System.Drawing.Color.FromArgb(result);
                        chart.Wall(ChartWallType.Yz).FillEffect.BeginColor = Delcolor;
                        chart.Wall(ChartWallType.Xy).FillEffect.BeginColor = Delcolor;
                        chart.Wall(ChartWallType.Zx).FillEffect.BeginColor = Delcolor;
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Yz).FillEffect.BeginColor = System.Drawing.Color.White;
                        chart.Wall(ChartWallType.Xy).FillEffect.BeginColor = System.Drawing.Color.White;
                        chart.Wall(ChartWallType.Zx).FillEffect.BeginColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                        // The walls Yz, Xy and Zx always get the same colour, so the three visible
                        // walls match.
                        chart.Wall(ChartWallType.Yz).FillEffect.BeginColor = System.Drawing.Color.White;
                        chart.Wall(ChartWallType.Xy).FillEffect.BeginColor = System.Drawing.Color.White;
                        chart.Wall(ChartWallType.Zx).FillEffect.BeginColor = System.Drawing.Color.White;
                }


                // The end colour of the wall gradients follows the same rule, with its own key and
                // value name.
                if (rkBGEnd != null)
                {
                    int result = System.Convert.ToInt32(rkBGEnd.GetValue("iChartEnd"));
                    if (result != 0)
                    {
                        System.Drawing.Color Delcolor = System.Drawing.Color.FromArgb(result);
                        chart.Wall(ChartWallType.Yz).FillEffect.EndColor = Delcolor;
                        chart.Wall(ChartWallType.Xy).FillEffect.EndColor = Delcolor;
                        chart.Wall(ChartWallType.Zx).FillEffect.EndColor = Delcolor;
                    }
                    else
                    {
                        chart.Wall(ChartWallType.Yz).FillEffect.EndColor = System.Drawing.Color.White;
                        chart.Wall(ChartWallType.Xy).FillEffect.EndColor = System.Drawing.Color.White;
                        chart.Wall(ChartWallType.Zx).FillEffect.EndColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                        chart.Wall(ChartWallType.Yz).FillEffect.EndColor = System.Drawing.Color.White;
                        chart.Wall(ChartWallType.Xy).FillEffect.EndColor = System.Drawing.Color.White;
                        chart.Wall(ChartWallType.Zx).FillEffect.EndColor = System.Drawing.Color.White;
                }


                // The surroundings keys colour the background of the whole control, not the walls.
                if (rkSurrBegin != null)
                {
                    int result = System.Convert.ToInt32(rkSurrBegin.GetValue("iChartSurrBegin"));
                    if (result != 0)
                    {
                        System.Drawing.Color Delcolor = System.Drawing.Color.FromArgb(result);
                        // Only the control's background is changed here. The walls keep the
                        // colours set above.
                        myChart[iTab].Background.FillEffect.BeginColor = Delcolor;
                    }
                    else
                    {
                        myChart[iTab].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                        myChart[iTab].Background.FillEffect.BeginColor = System.Drawing.Color.White;
                }


                // The background's end colour follows the same fallback to white.
                if (rkSurrEnd != null)
                {
                    int result = System.Convert.ToInt32(rkSurrEnd.GetValue("iChartSurrEnd"));
                    if (result != 0)
                    {
                        System.Drawing.Color Delcolor = System.Drawing.Color.FromArgb(result);
                        myChart[iTab].Background.FillEffect.EndColor = Delcolor;
                    }
                    else
                    {
                        myChart[iTab].Background.FillEffect.EndColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                        myChart[iTab].Background.FillEffect.EndColor = System.Drawing.Color.White;
                }
               

                // First match wins. One-day intervals over at most 32 days tick daily. Week
                // intervals over at most 180 days tick weekly. Month and year intervals switch to
                // month labels. Anything else steps by range length, down to 2-hour ticks for 2
                // days or less.
                if (DataObject.BOneDayInterval == true && DiffDates <= 32)
                {
                    // One-day intervals over 32 days or more skip this branch and use the range
                    // rules below. For example, 40 days gives 5-day ticks.
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 week" && DiffDates <= 180)
                {
                    // "1 week" is not affected by the "minutes" strip, so it is compared whole. A
                    // weekly interval over 200 days falls through to the range rules and gets
                    // 30-day ticks.
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 month")
                {
                    // Monthly intervals get 30-day ticks for any range length, labelled with the
                    // month abbreviation and a four-digit year.
                    chart.Axis(StandardAxis.XAxis).ValueFormatting.CustomFormat = "MMM-yyyy";
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                }
                else if (DataObject.StrInterval == "1 year")
                {
                    chart.Axis(StandardAxis.XAxis).ValueFormatting.CustomFormat = "MMM-yyyy";
                    // Month mode with a step of one month replaces the custom step, so every month
                    // gets a tick however long the range is.
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.MajorTickMode = MajorTickModeDateTime.Months;
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.MonthsStep = 1;
                }
                else if (DiffDates > 300)
                {
                    // From here on only the range length counts. For example, 400 days gives
                    // 31-day ticks and 120 days gives 15-day ticks.
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(31, 0, 0, 0).ToString());
                }
                else if (DiffDates <= 300 && DiffDates >= 150)
                {
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
                }
                else if (DiffDates >= 100 && DiffDates < 150)
                {
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
                }
                else if (DiffDates < 100 && DiffDates >= 50)
                {
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
                }
                else if (DiffDates < 50 && DiffDates > 31)
                {
                    // Both bounds are exclusive: 32 to 49 days give 5-day ticks, while exactly 50
                    // falls to the 10-day branch above.
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
                }
                else if (DiffDates <= 31 && DiffDates > 15)
                {
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
                }
                else if (DiffDates <= 15 && DiffDates >= 9)
                {
                    // 9 to 15 days give 2-day ticks, and 3 to 8 days give daily ticks.
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
                }
                else if (DiffDates < 9 && DiffDates > 2)
                {
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
                }
                else if (DiffDates <= 2)
                {
                    // For two days or less the labels switch to the culture's short time pattern.
                    // This pairs with the date line added to the header.
                    chart.Axis(StandardAxis.XAxis).ValueFormatting.CustomFormat = shortTimepattern;
                    chart.Axis(StandardAxis.XAxis).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
                }
                // Tick labels stay on one row and are turned 45 degrees, right-aligned, so long
                // date texts do not run into each other.
                chart.Axis(StandardAxis.XAxis).StaggerTexts = false;

                // Both axes use Arial 10 with HTML text, the same text type as the header and the
                // axis title labels.
                chart.Axis(StandardAxis.XAxis).Text.Orientation = 45;
                chart.Axis(StandardAxis.XAxis).Text.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Right;
                chart.Axis(StandardAxis.XAxis).Text.Font = new System.Drawing.Font("Arial", 10f);
                chart.Axis(StandardAxis.XAxis).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                chart.Axis(StandardAxis.YAxis).Text.Font = new System.Drawing.Font("Arial", 10f);
                chart.Axis(StandardAxis.YAxis).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Html;

                // The axis title labels are placed by margin values, like the header. Their text
                // colour is set only when some series has data; otherwise they keep the library
                // default.
                ChartLabel x_label = new ChartLabel();
                x_label.Text = "Date Time";
                x_label.HorizontalMargin = 50;
                // A vertical margin of 97 puts the X title near the bottom of the control, below
                // the rotated tick labels.
                x_label.VerticalMargin = 97;
                x_label.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                x_label.TextProps.Backplane.Visible = false;
                x_label.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                x_label.TextProps.Font = new System.Drawing.Font("Arial", 10f);
                x_label.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                (myChart[iTab].Labels).Add(x_label);

                // The Y title is turned 90 degrees so it reads along the vertical axis.
                ChartLabel y_label = new ChartLabel();
                y_label.Text = "Users";
                y_label.HorizontalMargin = 10;
                y_label.VerticalMargin = 50;
                y_label.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
                y_label.TextProps.Backplane.Visible = false;
                y_label.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
                y_label.TextProps.Font = new System.Drawing.Font("Arial", 10f);
                y_label.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                // The orientation is set before the label is added, so it is already rotated when
                // the chart draws it.
                y_label.TextProps.Orientation = 90;
                y_label.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                (myChart[iTab].Labels).Add(y_label);

                // Built in every run, so the label object can be stored in ArlCreatedDateTime even
                // when it is not shown.
                ChartLabel createdDateandTime = new ChartLabel();
                // The time is taken when the chart is built and formatted by the current culture.
                createdDateandTime.Text = "Created On: " + System.DateTime.Now.ToString();
                createdDateandTime.HorizontalMargin = 10;
                createdDateandTime.VerticalMargin = 100;
                createdDateandTime.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                createdDateandTime.TextProps.Backplane.Visible = false;
                createdDateandTime.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Bottom;
                createdDateandTime.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                createdDateandTime.TextProps.Font = new System.Drawing.Font("Arial", 10f);
                createdDateandTime.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                // The created-on label is always built and recorded in ArlCreatedDateTime. It is
                // only added to the chart when BShowDateTime is set, and the per-tab flag mirrors
                // that choice.
                if (DataObject.BShowDateTime == true)
                {
                    (myChart[iTab].Labels).Add(createdDateandTime);
                    // The flag is stored at the chart's own slot, so each tab keeps its own
                    // setting.
                    DataObject.strCreatedDateTimeInMove[iTab] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[iTab] = null;
                }
                // Both lists grow by one item per built chart, including charts that end with no
                // series.
                DataObject.ArlCreatedDateTime.Add(createdDateandTime);
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);
                // Indexed like MultipleInOnelist. Entries skipped for empty data stay null.
                LineSeries[] myLineSeries = new LineSeries[MultipleInOnelist.Count];
                AreaSeries[] myAreaSeries = new AreaSeries[MultipleInOnelist.Count];
                // Replaced on each pass. After the loop it holds the result of the last entry that
                // was queried.
                DataSet ds = null;
                // Export data for this tab is rebuilt from scratch and gets one merged table of
                // every series that returned rows.
                Global.dtExportData[iTab] = new DataTable();
                Global.dtExportData[iTab].TableName = "Multi" + DataObject.MultipleInOne + "InOne";
                // BFillEffectChecked picks area series, otherwise line series. The two loops
                // differ only in series type and border colour.
                if (DataObject.BFillEffectChecked == false)
                {
                    // Entries are processed in list order. Index i links the request, the no-data
                    // name, the series slot, the palette colour and the series name.
                    for (int i = 0; i < MultipleInOnelist.Count; i++)
                    {
                        ds = new DataSet();

                        // A new contract object is made on each pass and every field is reset, so
                        // the previous entry's value does not remain.
                        objDataContractFlex = new localhost.DataContractFlex();
                        // The time frame pieces are the same for every entry. Only one filter
                        // field differs between passes.
                        objDataContractFlex.StartTimeFrame = sDateTime[0].ToString();
                        objDataContractFlex.EndTimeFrame = sDateTime[1].ToString();
                        // The tab's filters are copied first, and one field is overwritten below.
                        // The request therefore combines the tab's other filters with the current
                        // entry.
                        objDataContractFlex.AppName = AppName;
                        objDataContractFlex.ServerName = ServerName;
                        objDataContractFlex.UserName = UserName;
                        objDataContractFlex.HostName = HostName;
                        objDataContractFlex.AppGroup = AppGroup;
                        objDataContractFlex.ServerGroup = ServerGroup;
                        objDataContractFlex.UserGroup = UserGroup;
                        objDataContractFlex.HostGroup = HostGroup;
                        objDataContractFlex.GroupName = GroupName;
                        objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                        objDataContractFlex.MinDate = FromDate;
                        objDataContractFlex.MaxDate = ToDate;
                        // The interval goes to the service already stripped of "minutes", for
                        // example "10".
                        objDataContractFlex.Interval = DataObject.StrInterval;
                        objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                        // The concurrent-usage flag is passed through unchanged and is the same
                        // for every entry.
                        objDataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;

                        // Only the field matching the chosen kind is replaced by the current
                        // entry. All other filters keep their tab values.
                        if (NonSqlData == "Features")
                        {
                            objDataContractFlex.AppName = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Feature Groups")
                        {
                            objDataContractFlex.AppGroup = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Servers")
                        {
                            objDataContractFlex.ServerName = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Server Groups")
                        {
                            objDataContractFlex.ServerGroup = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Users")
                        {
                            objDataContractFlex.UserName = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "User Groups")
                        {
                            objDataContractFlex.UserGroup = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Hosts")
                        {
                            objDataContractFlex.HostName = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Host Groups")
                        {
                            objDataContractFlex.HostGroup = MultipleInOnelist[i].ToString();
                        }
                        // The web service is skipped when every filter is empty, and no series is
                        // added for that entry.
                        if (objDataContractFlex.AppName != string.Empty || objDataContractFlex.ServerName != string.Empty || objDataContractFlex.UserName != string.Empty || objDataContractFlex.HostName != string.Empty || objDataContractFlex.AppGroup != string.Empty || objDataContractFlex.ServerGroup != string.Empty || objDataContractFlex.UserGroup != string.Empty || objDataContractFlex.HostGroup != string.Empty)
                        {
                            // A thrown call, or a result without a first table, ends in the outer
                            // catch and stops the loop for every remaining entry.
                            ds = obj.GetDataForUniqueUserChart(objDataContractFlex);

                            // Entries with no rows are listed by name in quotes, joined with ",
                            // ". They are reported after the loop, and no series is created for
                            // them.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                            }
                            else
                            {
                                bNoDataFLE = true;
                                // The first empty name is written without a separator, and later
                                // ones follow ",  " with two spaces. For example, 'a',  'b'.
                                if (arlNodatacount.ToString() == string.Empty)
                                {
                                    arlNodatacount = "'" + MultipleInOneDescList[i].ToString() + "'";
                                }
                                else
                                {
                                    arlNodatacount = arlNodatacount + ",  '" + MultipleInOneDescList[i].ToString() + "'";
                                }
                                // Skips the series for this entry. Its slot in myLineSeries stays
                                // null, and it is neither merged into the export table nor kept
                                // for drill-down.
                                continue;
                            }
                            // Merge's default schema action adds missing columns, so the first
                            // entry with data gives the empty export table its columns, and later
                            // entries add their rows.
                            Global.dtExportData[iTab].Merge(ds.Tables[0]);


                            // Outside new-tab mode, only the latest entry's request is kept for
                            // drill-down. Each pass inserts its own contract object at iTab.
                            if (DataObject.BNewChartinNewtabChecked == false)
                            {
                                // In this mode iTab is always 0, so clearing first keeps Insert(0,
                                // ...) valid.
                                DataObject.DrillDownInfoList.Clear();
                            }
                            // In new-tab mode, Insert needs the list to hold at least iTab items,
                            // or it throws into the outer catch. Each entry with data inserts at
                            // the same index and pushes the earlier one up, so the last entry with
                            // data ends up at iTab.
                            DataObject.DrillDownInfoList.Insert(iTab, objDataContractFlex);


                            bSuccess = true;
                            // Stays 0 if the maximum cannot be computed. The catch logs the
                            // failure and lets drawing go on.
                            long UniqueUser = 0;
                            try
                            {
                                // A failure to compute the maximum is logged and leaves UniqueUser
                                // at 0, which gives a Y step of 1.
                                UniqueUser = Convert.ToInt64(ds.Tables[0].Compute("max(UniqueUser)", string.Empty));
                            }
                            catch (Exception ex)
                            {
                                CGlobalLogging.Error("Error5", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                            }
                            // From 10 users upward, the step is a tenth of the axis maximum as it
                            // stands at this moment, rounded. Below 10 it is 1, so the ticks stay
                            // whole numbers.
                            if (UniqueUser >= 10)
                                chart.Axis(StandardAxis.YAxis).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.YAxis).NumericScale.Max / 10);
                            else
                                chart.Axis(StandardAxis.YAxis).NumericScale.CustomStep = 1;

                            // Series are added in entry order. When entries are skipped, the
                            // chart's series index no longer equals i; only myLineSeries is
                            // indexed by i.
                            myLineSeries[i] = (LineSeries)chart.Series.Add(SeriesType.Line); ;
                            // Data labels stay off. The chart-type switch below only prepares how
                            // they would look.
                            myLineSeries[i].DataLabels.Mode = DataLabelsMode.None;
                            myLineSeries[i].LineStyle = LineSeriesStyle.Line;
                            myLineSeries[i].InflateMargins = false;
                            // Markers are hidden, so the marker styles and widths set in the
                            // palette below show only if markers are turned on again.
                            myLineSeries[i].Markers.Visible = false;
                            // The palette is keyed by the entry's list position, not by the number
                            // of series drawn, so an entry keeps its colour even when earlier
                            // entries had no data.
                            if (DataObject.BColorOn == true)
                            {
                                // Each case sets one named colour for the line border, the line
                                // fill, the default fill and both marker properties, then picks a
                                // marker shape and width.
                                switch (i)
                                {
                                    // DodgerBlue with a six-point star, marker width 0.5.
                                    case 0: myLineSeries[i].LineBorder.Color = System.Drawing.Color.DodgerBlue;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.DodgerBlue);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.DodgerBlue);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.DodgerBlue);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.DodgerBlue;
                                        // The marker shape varies from case to case, so series of
                                        // similar colour still differ in markers once markers are
                                        // shown.
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 1: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Violet;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Violet);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Violet);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Violet);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Violet;
                                        myLineSeries[i].Markers.Style = PointStyle.Triangle;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 2: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Tomato;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Tomato;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 3: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Teal;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Teal);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Teal);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Teal);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Teal;
                                        myLineSeries[i].Markers.Style = PointStyle.Trapezium;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 4: myLineSeries[i].LineBorder.Color = System.Drawing.Color.SteelBlue;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.SteelBlue);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SteelBlue);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.SteelBlue);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.SteelBlue;
                                        myLineSeries[i].Markers.Style = PointStyle.Pentagon;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 5: myLineSeries[i].LineBorder.Color = System.Drawing.Color.SpringGreen;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.SpringGreen);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SpringGreen);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.SpringGreen);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.SpringGreen;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 6: myLineSeries[i].LineBorder.Color = System.Drawing.Color.SlateGray;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.SlateGray);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SlateGray);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.SlateGray);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.SlateGray;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 7: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Sienna;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Sienna);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Sienna);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Sienna);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Sienna;
                                        myLineSeries[i].Markers.Style = PointStyle.Hexagon;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 8: myLineSeries[i].LineBorder.Color = System.Drawing.Color.SandyBrown;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.SandyBrown);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SandyBrown);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.SandyBrown);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.SandyBrown;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 9: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Purple;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Purple);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Purple);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Purple);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Purple;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 0.5f;
                                        break;
                                    // From index 10 on, the marker width doubles from 0.5 to 1.
                                    case 10: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Plum;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Plum);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Plum);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Plum);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Plum;
                                        myLineSeries[i].Markers.Style = PointStyle.Pentagon;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 11: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Pink;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Pink);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Pink);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Pink);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Pink;
                                        myLineSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 12: myLineSeries[i].LineBorder.Color = System.Drawing.Color.PeachPuff;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.PeachPuff);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.PeachPuff);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.PeachPuff);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.PeachPuff;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 13: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Tomato;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Tomato;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 14: myLineSeries[i].LineBorder.Color = System.Drawing.Color.PaleTurquoise;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.PaleTurquoise);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.PaleTurquoise);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.PaleTurquoise);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.PaleTurquoise;
                                        myLineSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 15: myLineSeries[i].LineBorder.Color = System.Drawing.Color.PaleGoldenrod;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.PaleGoldenrod);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.PaleGoldenrod);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.PaleGoldenrod);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.PaleGoldenrod;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 16: myLineSeries[i].LineBorder.Color = System.Drawing.Color.OrangeRed;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.OrangeRed);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.OrangeRed);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.OrangeRed);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.OrangeRed;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 17: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Orange;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Orange);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Orange);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Orange);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Orange;
                                        myLineSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 18: myLineSeries[i].LineBorder.Color = System.Drawing.Color.OliveDrab;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.OliveDrab);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.OliveDrab);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.OliveDrab);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.OliveDrab;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 19: myLineSeries[i].LineBorder.Color = System.Drawing.Color.OldLace;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.OldLace);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.OldLace);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.OldLace);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.OldLace;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 20: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Moccasin;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Moccasin);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Moccasin);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Moccasin);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Moccasin;
                                        myLineSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 21: myLineSeries[i].LineBorder.Color = System.Drawing.Color.MintCream;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.MintCream);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.MintCream);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.MintCream);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.MintCream;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 22: myLineSeries[i].LineBorder.Color = System.Drawing.Color.MidnightBlue;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.MidnightBlue);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.MidnightBlue);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.MidnightBlue);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.MidnightBlue;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 23: myLineSeries[i].LineBorder.Color = System.Drawing.Color.MediumTurquoise;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.MediumTurquoise);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.MediumTurquoise);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.MediumTurquoise);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.MediumTurquoise;
                                        myLineSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 24: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Magenta;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Magenta);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Magenta);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Magenta);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Magenta;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 25: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Lime;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Lime);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Lime);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Lime);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Lime;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 26: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Goldenrod;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Goldenrod);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Goldenrod);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Goldenrod);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Goldenrod;
                                        myLineSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 27: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Gainsboro;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Gainsboro);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Gainsboro);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Gainsboro);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Gainsboro;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 28: myLineSeries[i].LineBorder.Color = System.Drawing.Color.DarkViolet;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.DarkViolet);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.DarkViolet);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.DarkViolet);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.DarkViolet;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 29: myLineSeries[i].LineBorder.Color = System.Drawing.Color.DarkOrchid;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.DarkOrchid);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.DarkOrchid);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.DarkOrchid);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.DarkOrchid;
                                        myLineSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    case 30: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Chocolate;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Chocolate);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Chocolate);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Chocolate);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Chocolate;
                                        myLineSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    // Index 31 is the last fixed colour, so only the first 32
                                    // entries get the same colours on every run.
                                    case 31: myLineSeries[i].LineBorder.Color = System.Drawing.Color.Red;
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Red);
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Red);
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Red);
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Red;
                                        myLineSeries[i].Markers.Style = PointStyle.Star6;
                                        myLineSeries[i].Markers.Width = 1f;
                                        break;
                                    // Indices above 31 get random colours, with each part ranging
                                    // from 0 to 254. Border, fill and markers each draw
                                    // separately, so they can differ and change on every run.
                                    default:
                                        myLineSeries[i].LineBorder.Color = System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255));
                                        myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255)));
                                        myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255)));
                                        myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255)));
                                        myLineSeries[i].Markers.Border.Color = System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255));
                                        break;
                                }
                            }
                            // With colour off, every series is black and the series can only be
                            // told apart by the legend.
                            if (DataObject.BColorOn == false)
                            {
                                // The palette switch has not run in this case, so marker shapes
                                // and widths keep the library defaults. Only the five colours are
                                // set.
                                myLineSeries[i].LineBorder.Color = System.Drawing.Color.Black;
                                myLineSeries[i].LineFillEffect.SetSolidColor(System.Drawing.Color.Black);
                                myLineSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
                                myLineSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Black);
                                myLineSeries[i].Markers.Border.Color = System.Drawing.Color.Black;
                            }
                            var dcolor = myLineSeries[i].DataLabels.Text.Backplane.StandardFrame;
                            // The first series always weaves. The chart type chosen (0 weave, 2
                            // stacked, 3 percent) applies to the later series, and type 3 also
                            // switches the Y labels to percent.
                            if (i == 0)
                            {
                                // The first series is set to weave before the switch, and none of
                                // the cases below changes its mode.
                                myLineSeries[i].MultiLineMode = MultiLineMode.Weave;
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    // Cases 1 and 2 style the label backplane in the series' own
                                    // line colour, read from LineBorder.Color. This must stay
                                    // after the colour assignment, and the labels remain hidden
                                    // because Mode is None.
                                    case 1: myLineSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        myLineSeries[i].DataLabels.ArrowLength = 0;
                                        myLineSeries[i].DataLabels.ArrowLine.Width = 0;
                                        myLineSeries[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Rectangular;
                                        myLineSeries[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(myLineSeries[i].LineBorder.Color);
                                        myLineSeries[i].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                        myLineSeries[i].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8f);
                                        break;
                                    // Case 2 styles the first series' labels the same way as case
                                    // 1, so a stacked chart's first series looks like the later
                                    // ones.
                                    case 2: myLineSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        myLineSeries[i].DataLabels.ArrowLength = 0;
                                        myLineSeries[i].DataLabels.ArrowLine.Width = 0;
                                        myLineSeries[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Rectangular;
                                        myLineSeries[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(myLineSeries[i].LineBorder.Color);
                                        myLineSeries[i].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                        myLineSeries[i].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8f);
                                        break;
                                    default:
                                        myLineSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        break;
                                }
                            }
                            else
                            {
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    // The Y format belongs to the whole chart, so the last series
                                    // drawn decides it. With only one series drawn, this switch
                                    // never runs and the Y format stays as it was.
                                    case 0: myLineSeries[i].MultiLineMode = MultiLineMode.Weave;
                                        chart.Axis(StandardAxis.YAxis).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Numeric;
                                        break;
                                    // Stacked mode stacks each later series on the ones before it.
                                    // The border pattern is set to solid.
                                    case 2: myLineSeries[i].MultiLineMode = MultiLineMode.Stacked;
                                        myLineSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        myLineSeries[i].DataLabels.ArrowLength = 0;
                                        myLineSeries[i].DataLabels.ArrowLine.Width = 0;
                                        myLineSeries[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Rectangular;
                                        myLineSeries[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(myLineSeries[i].LineBorder.Color);
                                        myLineSeries[i].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                        myLineSeries[i].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8f);
                                        myLineSeries[i].LineBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                                        chart.Axis(StandardAxis.YAxis).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Numeric;
                                        break;
                                    // Percent mode draws each later series as a share of the total
                                    // and switches the Y labels of the whole chart to percent.
                                    case 3: myLineSeries[i].MultiLineMode = MultiLineMode.Percent;
                                        myLineSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        myLineSeries[i].DataLabels.ArrowLength = 0;
                                        myLineSeries[i].DataLabels.ArrowLine.Width = 0;
                                        myLineSeries[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Rectangular;
                                        myLineSeries[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(myLineSeries[i].LineBorder.Color);
                                        myLineSeries[i].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                        myLineSeries[i].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8f);
                                        myLineSeries[i].LineBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                                        chart.Axis(StandardAxis.YAxis).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Percent;
                                        break;
                                    // Type 1 and any unknown value end up here and weave.
                                    default:
                                        myLineSeries[i].MultiLineMode = MultiLineMode.Weave;
                                        myLineSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        break;
                                }
                            }

                            ((SeriesBase)chart.Series[0]).GetDataSeries(DataSeriesMask.Values, DataSeriesMask.Id | DataSeriesMask.SegmentColorIndices, false);

                            // Holds the row count before duplicates are removed. It sets both the
                            // resampling threshold and ValuesCount.
                            long iCount = 0;
                            DataResampler objDR;
                            DataResampler objDRX;
                            DataResampler objDRZ;
                            objDR = new DataResampler();
                            objDRX = new DataResampler();
                            objDRZ = new DataResampler();
                            // The count includes duplicate rows, because RemoveDuplicate runs only
                            // further down.
                            iCount = ds.Tables[0].Rows.Count;
                            // Above 32000 rows the points go through a resampler capped at 6400
                            // values. Otherwise the rows are plotted directly.
                            if (iCount > 32000)
                            {
                                IsVersionContinuousAxis = true;
                            }
                            else
                            {
                                IsVersionContinuousAxis = false;
                                // Rounds down to a multiple of 25600. For example, 30000 becomes
                                // 25600 and 20000 becomes 0.
                                iCount = ((iCount / 6400) / 4) * 6400 * 4;
                            }
                            if (IsVersionContinuousAxis == true)
                            {
                                objDR.Reset();
                                objDRX.Reset();
                                objDRZ.Reset();
                                // Only objDR receives values below. Each resampler gets the same
                                // 6400-point cap and the pre-deduplication row count.
                                objDR.MaxAllowedDataPoints = 6400;
                                objDR.ValuesCount = Convert.ToInt32(iCount);
                                objDRX.MaxAllowedDataPoints = 6400;
                                objDRX.ValuesCount = Convert.ToInt32(iCount);
                                objDRZ.MaxAllowedDataPoints = 6400;
                                objDRZ.ValuesCount = Convert.ToInt32(iCount);
                            }
                            // Duplicate rows are removed and the table is put back at index 0, so
                            // the loops below read the cleaned table.
                            System.Data.DataTable newDataTable = clsErrorLog.RemoveDuplicate(ds.Tables[0]);
                            // The cleaned table is added after the original is removed. It lands
                            // at index 0 only when the result held a single table.
                            ds.Tables.RemoveAt(0);
                            ds.Tables.Add(newDataTable);
                            // Only the first row of the cleaned table is checked for the axis
                            // minimum.
                            if (ds.Tables[0] != null)
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    // When the first row is at or before FromDate, the axis
                                    // minimum moves to that row so it stays on the chart. This
                                    // uses row 0 only.
                                    if (FromDate >= Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]))
                                    {
                                        chart.Axis(StandardAxis.XAxis).DateTimeScale.Min = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                    }
                                }
                            }

                            // Rows are read in table order, so the series follows the order in
                            // which the service returned them.
                            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                            {
                                // The value passes through ToString and Convert.ToDateTime in the
                                // current culture, so any fraction of a second is lost.
                                DateTime dtdatetime = Convert.ToDateTime(ds.Tables[0].Rows[j]["dtDateTime"].ToString());
                                // A null UniqueUser becomes an empty string, which Convert.ToInt32
                                // rejects. The exception then ends the run for all remaining
                                // entries.
                                if (IsVersionContinuousAxis == true)
                                {
                                    // In resampled mode, X and Y values are fed as pairs, and the
                                    // resampler's output lists are then copied into the series.
                                    objDR.AddValueY(Convert.ToInt32(Convert.ToInt32(ds.Tables[0].Rows[j]["UniqueUser"].ToString())));
                                    objDR.AddValueX(dtdatetime.ToOADate());
                                }
                                else
                                {
                                    ((IList)myLineSeries[i].Values).Add(Convert.ToInt32(ds.Tables[0].Rows[j]["UniqueUser"].ToString()));
                                    ((IList)myLineSeries[i].XValues).Add(dtdatetime.ToOADate());
                                }
                            }
                            if (IsVersionContinuousAxis == true)
                            {
                                // The resampler's Y and X outputs are copied as separate lists and
                                // paired by position, so the series lines up only if both lists
                                // have the same length.
                                int MaximumCount = objDR.arrValuesY.Count;
                                for (int x = 0; x <= MaximumCount - 1; x = x + 1)
                                {
                                    ((IList)(myLineSeries[i]).Values).Add(objDR.arrValuesY[x]);
                                }
                                // X values are appended after all Y values. UseXValues below makes
                                // the series place each point by its X value.
                                MaximumCount = objDR.arrValuesX.Count;
                                for (int x = 0; x <= MaximumCount - 1; x = x + 1)
                                {
                                    ((IList)(myLineSeries[i]).XValues).Add(objDR.arrValuesX[x]);
                                }
                            }

                            string strName = "";
                            // Series names come from the description list at the same index, so
                            // both lists must line up with MultipleInOnelist.
                            strName = MultipleInOneDescList[i].ToString();
                            ((SeriesBase)myLineSeries[i]).Name = strName;
                            ((XYScatterSeries)(myLineSeries[i])).UseXValues = true;
                            (myLineSeries[i]).Visible = true;
                            // The X axis is made visible once any series has been added.
                            chart.Axis(StandardAxis.XAxis).Visible = true;
                        }
                    }
                }
                else
                {
                    // Runs the same steps as the line loop, but with area series, black borders
                    // and MultiAreaMode in place of MultiLineMode.
                    for (int i = 0; i < MultipleInOnelist.Count; i++)
                    {
                        ds = new DataSet();
                        // Every pass resets all eight filters from the tab values before
                        // overwriting one of them for this entry.
                        objDataContractFlex = new localhost.DataContractFlex();
                        objDataContractFlex.StartTimeFrame = sDateTime[0].ToString();
                        objDataContractFlex.EndTimeFrame = sDateTime[1].ToString();
                        objDataContractFlex.AppName = AppName;
                        objDataContractFlex.ServerName = ServerName;
                        objDataContractFlex.UserName = UserName;
                        objDataContractFlex.HostName = HostName;
                        objDataContractFlex.AppGroup = AppGroup;
                        objDataContractFlex.ServerGroup = ServerGroup;
                        objDataContractFlex.UserGroup = UserGroup;
                        objDataContractFlex.HostGroup = HostGroup;
                        objDataContractFlex.GroupName = GroupName;
                        objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                        objDataContractFlex.MinDate = FromDate;
                        objDataContractFlex.MaxDate = ToDate;
                        objDataContractFlex.Interval = DataObject.StrInterval;
                        objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                        objDataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;
                        if (NonSqlData == "Features")
                        {
                            objDataContractFlex.AppName = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Feature Groups")
                        {
                            objDataContractFlex.AppGroup = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Servers")
                        {
                            objDataContractFlex.ServerName = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Server Groups")
                        {
                            objDataContractFlex.ServerGroup = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Users")
                        {
                            objDataContractFlex.UserName = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "User Groups")
                        {
                            objDataContractFlex.UserGroup = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Hosts")
                        {
                            objDataContractFlex.HostName = MultipleInOnelist[i].ToString();
                        }
                        else if (NonSqlData == "Host Groups")
                        {
                            objDataContractFlex.HostGroup = MultipleInOnelist[i].ToString();
                        }
                        // When the tab supplied no filters and the entry itself is empty, every
                        // field is empty. The entry is then skipped with no call, and it is not
                        // listed as having no data.
                        if (objDataContractFlex.AppName != string.Empty || objDataContractFlex.ServerName != string.Empty || objDataContractFlex.UserName != string.Empty || objDataContractFlex.HostName != string.Empty || objDataContractFlex.AppGroup != string.Empty || objDataContractFlex.ServerGroup != string.Empty || objDataContractFlex.UserGroup != string.Empty || objDataContractFlex.HostGroup != string.Empty)
                        {
                            // Same service call as in the line loop. A thrown exception ends both
                            // the loop and the drawing.
                            ds = obj.GetDataForUniqueUserChart(objDataContractFlex);

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                            }
                            else
                            {

                                bNoDataFLE = true;
                                // The names are joined the same way as in the line loop, so the
                                // message reads the same whichever series type was chosen.
                                if (arlNodatacount.ToString() == string.Empty)
                                {
                                    arlNodatacount = "'" + MultipleInOneDescList[i].ToString() + "'";
                                }
                                else
                                {
                                    arlNodatacount = arlNodatacount + ",  '" + MultipleInOneDescList[i].ToString() + "'";
                                }
                                continue;
                            }
                            // Area rows are merged into the same export table as line rows would
                            // be, so export content does not depend on the series type.
                            Global.dtExportData[iTab].Merge(ds.Tables[0]);

                            // Same drill-down rule as the line loop: outside new-tab mode only the
                            // last entry with data remains.
                            if (DataObject.BNewChartinNewtabChecked == false)
                            {
                                DataObject.DrillDownInfoList.Clear();
                            }
                            DataObject.DrillDownInfoList.Insert(iTab, objDataContractFlex);

                            // Set before the series is built, so a later failure for this entry
                            // still leaves it true.
                            bSuccess = true;
                            long UniqueUser = 0;

                            try
                            {
                                UniqueUser = Convert.ToInt64(ds.Tables[0].Compute("max(UniqueUser)", string.Empty));
                            }
                            catch (Exception ex)
                            {
                                CGlobalLogging.Error("Error6", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                            }
                            // Math.Round rounds halves to even, so an axis maximum of 45 gives a
                            // step of 4 and 55 gives a step of 6.
                            if (UniqueUser >= 10)
                                chart.Axis(StandardAxis.YAxis).NumericScale.CustomStep = Math.Round(chart.Axis(StandardAxis.YAxis).NumericScale.Max / 10);
                            else
                                chart.Axis(StandardAxis.YAxis).NumericScale.CustomStep = 1;

                            // Area series are added to the same chart in entry order, just like
                            // line series.
                            myAreaSeries[i] = (AreaSeries)chart.Series.Add(SeriesType.Area);
                            myAreaSeries[i].DataLabels.Mode = DataLabelsMode.None;
                            // Area series use the series-type legend mode, which the line series
                            // never set.
                            myAreaSeries[i].Legend.Mode = SeriesLegendMode.SeriesType;
                            myAreaSeries[i].InflateMargins = false;
                            // Markers are hidden here as well, so the marker settings in the
                            // palette stay invisible.
                            myAreaSeries[i].Markers.Visible = false;
                            // Area colours are also keyed by list position, with the same 32 named
                            // colours as the line palette.
                            if (DataObject.BColorOn == true)
                            {
                                switch (i)
                                {
                                    // Area borders are always black, and only the fill takes the
                                    // palette colour.
                                    case 0: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        // The fill, default fill and marker colours use the
                                        // palette colour; the border was set to black just above.
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.DodgerBlue);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.DodgerBlue);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.DodgerBlue);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.DodgerBlue;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 1: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Violet);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Violet);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Violet);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Violet;
                                        myAreaSeries[i].Markers.Style = PointStyle.Triangle;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 2: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Tomato;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 3: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Teal);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Teal);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Teal);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Teal;
                                        myAreaSeries[i].Markers.Style = PointStyle.Trapezium;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 4: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.SteelBlue);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SteelBlue);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.SteelBlue);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.SteelBlue;
                                        myAreaSeries[i].Markers.Style = PointStyle.Pentagon;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 5: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.SpringGreen);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SpringGreen);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.SpringGreen);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.SpringGreen;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 6: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.SlateGray);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SlateGray);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.SlateGray);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.SlateGray;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 7: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Sienna);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Sienna);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Sienna);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Sienna;
                                        myAreaSeries[i].Markers.Style = PointStyle.Hexagon;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 8: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.SandyBrown);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.SandyBrown);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.SandyBrown);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.SandyBrown;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 9: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Purple);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Purple);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Purple);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Purple;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 0.5f;
                                        break;
                                    case 10: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Plum);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Plum);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Plum);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Plum;
                                        myAreaSeries[i].Markers.Style = PointStyle.Pentagon;
                                        // As with lines, marker width is 1 from index 10 on.
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 11: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Pink);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Pink);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Pink);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Pink;
                                        myAreaSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 12: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.PeachPuff);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.PeachPuff);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.PeachPuff);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.PeachPuff;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 13: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Tomato;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 14: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.PaleTurquoise);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.PaleTurquoise);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.PaleTurquoise);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.PaleTurquoise;
                                        myAreaSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 15: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.PaleGoldenrod);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.PaleGoldenrod);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.PaleGoldenrod);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.PaleGoldenrod;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 16: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.OrangeRed);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.OrangeRed);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.OrangeRed);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.OrangeRed;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 17: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Orange);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Orange);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Orange);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Orange;
                                        myAreaSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 18: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.OliveDrab);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.OliveDrab);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.OliveDrab);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.OliveDrab;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 19: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.OldLace);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.OldLace);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.OldLace);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.OldLace;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 20: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Moccasin);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Moccasin);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Moccasin);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Moccasin;
                                        myAreaSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 21: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.MintCream);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.MintCream);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.MintCream);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.MintCream;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 22: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.MidnightBlue);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.MidnightBlue);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.MidnightBlue);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.MidnightBlue;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 23: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.MediumTurquoise);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.MediumTurquoise);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.MediumTurquoise);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.MediumTurquoise;
                                        myAreaSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 24: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Magenta);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Magenta);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Magenta);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Magenta;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 25: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Lime);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Lime);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Lime);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Lime;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 26: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Goldenrod);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Goldenrod);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Goldenrod);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Goldenrod;
                                        myAreaSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 27: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Gainsboro);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Gainsboro);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Gainsboro);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Gainsboro;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 28: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.DarkViolet);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.DarkViolet);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.DarkViolet);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.DarkViolet;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 29: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.DarkOrchid);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.DarkOrchid);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.DarkOrchid);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.DarkOrchid;
                                        myAreaSeries[i].Markers.Style = PointStyle.DownTriangle;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 30: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Chocolate);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Chocolate);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Chocolate);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Chocolate;
                                        myAreaSeries[i].Markers.Style = PointStyle.Ellipse;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    case 31: myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Red);
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Red);
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Red);
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Red;
                                        myAreaSeries[i].Markers.Style = PointStyle.Star6;
                                        myAreaSeries[i].Markers.Width = 1f;
                                        break;
                                    // Keeps the black border and draws separate random colours for
                                    // the fill, the default fill and the markers.
                                    default:
                                        myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                        myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255)));
                                        myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255)));
                                        myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255)));
                                        myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.FromArgb(rc.Next(255), rc.Next(255), rc.Next(255));
                                        break;
                                }
                            }
                            // With colour off, the areas are solid black and differ only in their
                            // legend entries.
                            if (DataObject.BColorOn == false)
                            {
                                myAreaSeries[i].AreaBorder.Color = System.Drawing.Color.Black;
                                myAreaSeries[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Black);
                                myAreaSeries[i].Appearance.DefaultFillEffect.SetSolidColor(System.Drawing.Color.Black);
                                myAreaSeries[i].Markers.FillEffect.SetSolidColor(System.Drawing.Color.Black);
                                myAreaSeries[i].Markers.Border.Color = System.Drawing.Color.Black;
                            }
                            var dcolor = myAreaSeries[i].DataLabels.Text.Backplane.StandardFrame;
                            if (i == 0)
                            {
                                // As in the line loop, the first area always weaves.
                                myAreaSeries[i].MultiAreaMode = MultiAreaMode.Weave;
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    // The label backplane takes the area border colour. That
                                    // border is always black, so here the backplane is black
                                    // whatever the palette.
                                    case 1: myAreaSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        myAreaSeries[i].DataLabels.ArrowLength = 0;
                                        myAreaSeries[i].DataLabels.ArrowLine.Width = 0;
                                        myAreaSeries[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Rectangular;
                                        myAreaSeries[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(myAreaSeries[i].AreaBorder.Color);
                                        myAreaSeries[i].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                        myAreaSeries[i].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8f);
                                        break;
                                    case 2: myAreaSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        myAreaSeries[i].DataLabels.ArrowLength = 0;
                                        myAreaSeries[i].DataLabels.ArrowLine.Width = 0;
                                        myAreaSeries[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Rectangular;
                                        myAreaSeries[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(myAreaSeries[i].AreaBorder.Color);
                                        myAreaSeries[i].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                        myAreaSeries[i].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8f);
                                        break;
                                    default:
                                        myAreaSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        break;
                                }
                            }
                            else
                            {
                                switch (DataObject.IChaartTypeSelected)
                                {
                                    // Again the Y format is chart-wide, and the last area drawn
                                    // decides it.
                                    case 0: myAreaSeries[i].MultiAreaMode = MultiAreaMode.Weave;
                                        chart.Axis(StandardAxis.YAxis).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Numeric;
                                        break;
                                    // Stacked areas sit on top of the ones before them, and each
                                    // later area gets a solid border.
                                    case 2: myAreaSeries[i].MultiAreaMode = MultiAreaMode.Stacked;
                                        myAreaSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        myAreaSeries[i].DataLabels.ArrowLength = 0;
                                        myAreaSeries[i].DataLabels.ArrowLine.Width = 0;
                                        myAreaSeries[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Rectangular;
                                        myAreaSeries[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(myAreaSeries[i].AreaBorder.Color);
                                        myAreaSeries[i].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                        myAreaSeries[i].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8f);
                                        myAreaSeries[i].AreaBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                                        chart.Axis(StandardAxis.YAxis).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Numeric;
                                        break;
                                    // Percent areas show each share of the total, and the Y labels
                                    // switch to percent.
                                    case 3: myAreaSeries[i].MultiAreaMode = MultiAreaMode.Percent;
                                        myAreaSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        myAreaSeries[i].DataLabels.ArrowLength = 0;
                                        myAreaSeries[i].DataLabels.ArrowLine.Width = 0;
                                        myAreaSeries[i].DataLabels.Text.Backplane.Style = BackplaneStyle.Rectangular;
                                        myAreaSeries[i].DataLabels.Text.Backplane.FillEffect.SetSolidColor(myAreaSeries[i].AreaBorder.Color);
                                        myAreaSeries[i].DataLabels.Text.Backplane.Inflate = new System.Drawing.SizeF(6, 6);
                                        myAreaSeries[i].DataLabels.Text.Font = new System.Drawing.Font("Arial", 8f);
                                        myAreaSeries[i].AreaBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                                        chart.Axis(StandardAxis.YAxis).ValueFormatting.Format = Xceed.Chart.Utilities.ValueFormat.Percent;
                                        break;
                                    // Type 1 and unknown values weave here too.
                                    default:
                                        myAreaSeries[i].MultiAreaMode = MultiAreaMode.Weave;
                                        myAreaSeries[i].DataLabels.Mode = DataLabelsMode.None;
                                        break;
                                }
                            }

                            ((SeriesBase)chart.Series[0]).GetDataSeries(DataSeriesMask.Values, DataSeriesMask.Id | DataSeriesMask.SegmentColorIndices, false);

                            long iCount = 0;
                            DataResampler objDR;
                            DataResampler objDRX;
                            DataResampler objDRZ;
                            objDR = new DataResampler();
                            objDRX = new DataResampler();
                            objDRZ = new DataResampler();
                            // The same 32000-row threshold and 6400-point cap apply as for lines.
                            iCount = ds.Tables[0].Rows.Count;
                            if (iCount > 32000)
                            {
                                IsVersionContinuousAxis = true;
                            }
                            else
                            {
                                IsVersionContinuousAxis = false;
                                iCount = ((iCount / 6400) / 4) * 6400 * 4;
                            }
                            if (IsVersionContinuousAxis == true)
                            {
                                objDR.Reset();
                                objDRX.Reset();
                                objDRZ.Reset();
                                objDR.MaxAllowedDataPoints = 6400;
                                objDR.ValuesCount = Convert.ToInt32(iCount);
                                objDRX.MaxAllowedDataPoints = 6400;
                                objDRX.ValuesCount = Convert.ToInt32(iCount);
                                objDRZ.MaxAllowedDataPoints = 6400;
                                objDRZ.ValuesCount = Convert.ToInt32(iCount);
                            }
                            // Duplicates are removed before plotting, as in the line loop, and the
                            // cleaned table is added back in place of the original.
                            System.Data.DataTable newDataTable = clsErrorLog.RemoveDuplicate(ds.Tables[0]);
                            ds.Tables.RemoveAt(0);
                            ds.Tables.Add(newDataTable);
                            if (ds.Tables[0] != null)
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    // Each entry whose first row is at or before FromDate sets the
                                    // axis minimum to that row, so the last such entry decides the
                                    // final minimum.
                                    if (FromDate >= Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]))
                                    {
                                        chart.Axis(StandardAxis.XAxis).DateTimeScale.Min = Convert.ToDateTime(ds.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                                    }
                                }
                            }

                            // Rows are read in the order the service returned them.
                            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                            {
                                // The same culture-based round trip as in the line loop, so
                                // fractions of a second are lost here too.
                                DateTime dtdatetime = Convert.ToDateTime(ds.Tables[0].Rows[j]["dtDateTime"].ToString());
                                // Large results take the resampler path and the rest are added
                                // directly. A null UniqueUser throws here just as it does for
                                // lines.
                                if (IsVersionContinuousAxis == true)
                                {
                                    objDR.AddValueY(Convert.ToInt32(Convert.ToInt32(ds.Tables[0].Rows[j]["UniqueUser"].ToString())));
                                    objDR.AddValueX(dtdatetime.ToOADate());
                                }
                                else
                                {
                                    ((IList)myAreaSeries[i].Values).Add(Convert.ToInt32(ds.Tables[0].Rows[j]["UniqueUser"].ToString()));
                                    ((IList)myAreaSeries[i].XValues).Add(dtdatetime.ToOADate());
                                }
                            }
                            if (IsVersionContinuousAxis == true)
                            {
                                // Y and X outputs are copied separately and paired by position.
                                int MaximumCount = objDR.arrValuesY.Count;
                                for (int x = 0; x <= MaximumCount - 1; x = x + 1)
                                {
                                    ((IList)(myAreaSeries[i]).Values).Add(objDR.arrValuesY[x]);
                                }
                                MaximumCount = objDR.arrValuesX.Count;
                                for (int x = 0; x <= MaximumCount - 1; x = x + 1)
                                {
                                    ((IList)(myAreaSeries[i]).XValues).Add(objDR.arrValuesX[x]);
                                }
                            }

                            string strName = "";
                            // Names come from the description list. For Features and Servers the
                            // legend therefore shows descriptions, while the request used the
                            // names in MultipleInOnelist.
                            strName = MultipleInOneDescList[i].ToString();
                            ((SeriesBase)myAreaSeries[i]).Name = strName;
                            ((XYScatterSeries)(myAreaSeries[i])).UseXValues = true;
                            (myAreaSeries[i]).Visible = true;
                            // Set once an area has been added, as for lines.
                            chart.Axis(StandardAxis.XAxis).Visible = true;
                        }
                    }
                }
                // Legend, title and axis colours are applied only if at least one series received
                // data.
                if (bSuccess == true)
                {
                    // The legend text is HTML, like the header and the axis labels.
                    Xceed.Chart.Core.Legend legend = myChart[iTab].Legends[0];
                    legend.Data.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Html;
                    legend.HorizontalMargin = 98;
                    legend.VerticalMargin = 15;

                    // Title and axis colours are read only in this branch. A chart with no data
                    // keeps the default header colour and the library's default label colours.
                    RegistryKey rkTitle = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
                    RegistryKey rkAxis = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");
                    if (rkTitle != null)
                    {
                        // A missing value or 0 brings back the default header colour set earlier.
                        int result = System.Convert.ToInt32(rkTitle.GetValue("iTitleColor"));
                        if (result != 0)
                        {
                            headerLabel.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(result);
                        }
                        else
                        {
                        headerLabel.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);
                        }
                    }
                    else
                    {
                        headerLabel.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(87, 118, 157);
                    }

                    // A stored axis colour of 0, or no key at all, means black for both axis
                    // labels, the tick texts, the created-on label and the legend.
                    if (rkAxis != null)
                    {
                        // The stored value is read again for each target, and all six targets get
                        // the same colour.
                        if (System.Convert.ToInt32(rkAxis.GetValue("iAxisColor")) != 0)
                        {
                            x_label.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(rkAxis.GetValue("iAxisColor")));
                            y_label.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(rkAxis.GetValue("iAxisColor")));
                            createdDateandTime.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(rkAxis.GetValue("iAxisColor")));
                            chart.Axis(StandardAxis.XAxis).Text.FillEffect.Color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(rkAxis.GetValue("iAxisColor")));
                            chart.Axis(StandardAxis.YAxis).Text.FillEffect.Color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(rkAxis.GetValue("iAxisColor")));
                            legend.Data.TextProps.FillEffect.Color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(rkAxis.GetValue("iAxisColor")));
                        }
                        else
                        {
                            // A stored 0 gives black text, the same as a missing key.
                            x_label.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                            y_label.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                            createdDateandTime.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                            chart.Axis(StandardAxis.XAxis).Text.FillEffect.Color = System.Drawing.Color.Black;
                            chart.Axis(StandardAxis.YAxis).Text.FillEffect.Color = System.Drawing.Color.Black;
                            legend.Data.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        }
                    }
                    else
                    {
                        x_label.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        y_label.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        createdDateandTime.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                        chart.Axis(StandardAxis.XAxis).Text.FillEffect.Color = System.Drawing.Color.Black;
                        chart.Axis(StandardAxis.YAxis).Text.FillEffect.Color = System.Drawing.Color.Black;
                        legend.Data.TextProps.FillEffect.Color = System.Drawing.Color.Black;
                    }
                    // BSuccess is set only here and never cleared by this method, so a run without
                    // data leaves whatever value DataObject already held.
                    DataObject.BSuccess = true;
                    DataObject.BFirstChartReturn = false;
                    DataObject.BSecondChartReturn = false;

                    // Scheduled runs apply the saved settings to this chart before saving the
                    // image.
                    if (objSchedule != null)
                    {
                        // ApplySeeting runs before SaveImage, so the image shows the saved
                        // settings. This slot gets ApplySeeting again in the closing loop.
                        if (myChart[iTab] != null)
                        {
                            myChart[iTab].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, myChart[iTab].Charts[0]);
                        }

                        // Reached only when a schedule is given and at least one series had data.
                        // A scheduled run with no data saves no image here.
                        new CommonMethosService().SaveImage(myChart[iTab], DataObject, objSchedule);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure above is logged and the method still goes on to report empty entries
                // and return the array.
                new CommonMethosService().TrackAutoChart("SoldeVo->ClsContinuous->ContinousChart() 1", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                // The exception goes to the client log as well. The TrackAutoChart call above
                // records it together with its full text.
                CGlobalLogging.Error("ContinousChart", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }

            // Auto-chart runs show nothing here. SaveText below still runs.
            if (Global.bAutoChart == false)
            {
                if (bNoDataFLE == true)
                {
                    // Lists every empty entry in one box, for example "There is no data available
                    // based on these  'a',  'b'".
                    DevComponents.DotNetBar.MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these  " + arlNodatacount.ToString() + string.Empty, "FENROTOR FlexReport", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                }
            }

            // Runs in both interactive and scheduled modes whenever any entry had no data.
            if (bNoDataFLE == true)
            {
                // objSchedule is null in interactive runs and is passed on as it is.
                new CommonMethosService().SaveText(DataObject, objSchedule);
            }

            // Applies the saved settings to each chart from the current slot up to the first empty
            // slot.
            for (int l = itemIndex; l < myChart.Length; l++)
            {
                // Stops at the first null slot, so charts beyond a gap are not touched.
                if (myChart[l] == null)
                {
                    break;
                }
                // Every chart from itemIndex onward gets ApplySeeting, including charts in later
                // slots that earlier calls built.
                myChart[l].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, myChart[l].Charts[0]);
            }
            // The caller receives the array from RemoveTabItem. The early returns above hand back
            // new arrays of 1001 nulls instead.
            return myChart;
        }
    }
}
