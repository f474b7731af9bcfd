/*
 * Builds an hours-used bar chart on an Xceed ChartControl from the filter settings carried by a
 * DataObject. HoursChart reads the chosen servers, features, users, hosts and their groups into
 * instance fields, picks which result column labels the x axis, checks the combination and, in
 * interactive runs, may ask before a large query. It then styles the control at slot ITabSaved of
 * the array that RemoveTabItem returns, sends a DataContractFlex to the web service, filters the
 * returned table and adds one pair of bars for each row with positive hours. Colors come partly
 * from the current user's registry, and the export table, drill-down entry and success flags are
 * left on DataObject and Global for the caller. Early exits in the main method return a new array
 * of 1001 null slots instead of the one being built.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Utilities;
using SoldeVo.localhost;
using System.Collections.Generic;
using System.Linq;
using DevComponents.DotNetBar;


namespace SoldeVo
{
    /// <summary>
    /// Holds its selection state in instance fields that every run of HoursChart resets and then
    /// fills, so two runs on the same instance must not overlap, or one would overwrite the other's
    /// values before they are sent to the service.
    /// </summary>
    public class ClsHoursChart
    {
        /// <summary>
        /// Starts as an empty list, but each run of HoursChart points this field, and ItemDescList
        /// below, at the lists carried in DataObject.HoursItemList and HoursItemDescList.
        /// </summary>
        System.Collections.ArrayList ItemList = new System.Collections.ArrayList();
        System.Collections.ArrayList ItemDescList = new System.Collections.ArrayList();
        /// <summary>
        /// Selected ids for the four member types and their groups. They are sent to the service
        /// as-is, and the check before the service call returns early when all eight are empty.
        /// </summary>
        private string appName = string.Empty;
        private string serverName = string.Empty;
        private string userName = string.Empty;
        private string HostName = string.Empty;
        private string appGruop = string.Empty;
        private string serverGroup = string.Empty;
        private string userGroup = string.Empty;
        private string hostGroup = string.Empty;

        /// <summary>
        /// Description texts for the member types. They go into the request beside the ids and into
        /// the tooltip part of the title. Groups have no separate description field.
        /// </summary>
        private string appDescName = string.Empty;
        private string serverDescName = string.Empty;
        private string UserDescName = string.Empty;
        private string HostDescName = string.Empty;
        
        /// <summary>
        /// Names the result column whose values become the x-axis labels, for example "AppNameDesc"
        /// when features are charted. It is also sent to the service as StrMultipleInOneText. It
        /// stays empty when no branch of the selection logic matches.
        /// </summary>
        private string strMultipleInOne = string.Empty;

        /// <summary>
        /// Sets the chart library's license key each time an instance is built, before any chart is
        /// drawn.
        /// </summary>
        public ClsHoursChart()
        {
            Licenser.LicenseKey = "YOUR-LICENSE-KEY";
        }

        /// <summary>
        /// In auto-chart mode nothing is drawn here: the class name is stored in
        /// DataObject.ChartClsToCall and a one-slot array holding null is returned. Otherwise the
        /// call goes to the full overload with no schedule, so the run is interactive and may show
        /// message boxes.
        /// </summary>
        public ChartControl[] HoursChart(DataObject DataObject)
        {
            if (Global.bAutoChart == true)
            {
                DataObject.ChartClsToCall = "ClsHoursChart";
                return new ChartControl[1];
            }
            else
            {
                return HoursChart(DataObject, null);
            }
        }

        /// <summary>
        /// Builds the chart in stages: it reads the selections, validates them, builds the title,
        /// styles the control, queries the service, filters rows and adds bars. A non-null
        /// objSchedule marks a scheduled run: it names the saved image, writes text when there is
        /// no data and saves an image at the end. Success is reported through DataObject.BSuccess,
        /// BFirstChartReturn and BSecondChartReturn, not through the return value.
        /// </summary>
        public ChartControl[] HoursChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            string sToolTip = string.Empty;
            string sTitle = string.Empty;
            // Every selection field is reset here, so a value chosen in a previous run cannot leak
            // into this request when its checkbox is now off.
            appName = string.Empty;
            serverName = string.Empty;
            userName = string.Empty;
            HostName = string.Empty;
            appGruop = string.Empty;
            serverGroup = string.Empty;
            userGroup = string.Empty;
            hostGroup = string.Empty;
            appDescName = string.Empty;
            serverDescName = string.Empty;
            UserDescName = string.Empty;
            HostDescName = string.Empty;
            strMultipleInOne = string.Empty;
            // All 1001 slots start as null. The working array is the one that RemoveTabItem
            // returns further down.
            ChartControl[] ChartControlArray = new ChartControl[1001];

            // Both lists get one entry added near the end of a run, so they are created here when
            // the caller left them null.
            if (DataObject.ArlCreatedDateTime == null)
            {
                DataObject.ArlCreatedDateTime = new ArrayList();
            }

            if (DataObject.ICurrentChartType == null)
            {
                DataObject.ICurrentChartType = new ArrayList();
            }

            #region Assign Variable from DataObject

            // Turns an interval text such as "30 minutes" into "30" (Replace leaves "30 ", Trim
            // removes the space). This is written back to DataObject, and the prompt below and the
            // request both compare and send this bare number.
            DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();

            try
            {
                // Each selected type adds a part such as "Server: x ; " to the tooltip text, which
                // later becomes part of the title. A description that contains a comma lists
                // several items, so the plural label is used, for example "Users: A,B ; ". A type
                // is included only when its name is in GroupName and its Hours flag is set.
                if (DataObject.GroupName.Contains("Servers"))
                {
                    if (DataObject.HoursServer == true)
                    {
                        serverName = DataObject.CHoursServers;
                        serverDescName = DataObject.CHoursServersDec;
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            sToolTip = sToolTip + "Server: " + serverDescName + " ; ";
                        }
                        else
                        {
                            sToolTip = sToolTip + "Servers: " + serverDescName + " ; ";
                        }
                    }
                }

                // Group branches store the description field of the matching member type as the
                // group value. For some types the selection logic below then replaces it with the
                // group field, so the value sent may differ from the one shown in the title.
                if (DataObject.GroupName.Contains("Server Groups"))
                {
                    if (DataObject.HoursServerGroup == true)
                    {
                        serverGroup = DataObject.CHoursServersDec;
                        if (serverGroup.IndexOf(",") == -1)
                        {
                            sToolTip = sToolTip + "Server Group: " + serverGroup + " ; ";
                        }
                        else
                        {
                            sToolTip = sToolTip + "Server Groups: " + serverGroup + " ; ";
                        }
                    }
                }

                if (DataObject.GroupName.Contains("Features"))
                {
                    if (DataObject.HoursFeature == true)
                    {
                        appName = DataObject.CHoursFeatures;
                        appDescName = DataObject.CHoursFeaturesDec;
                        if (appDescName.IndexOf(",") == -1)
                        {
                            sToolTip = sToolTip + "Feature: " + appDescName + " ; ";
                        }
                        else
                        {
                            sToolTip = sToolTip + "Features: " + appDescName + " ; ";
                        }
                    }
                }

                if (DataObject.GroupName.Contains("Feature Groups"))
                {
                    if (DataObject.HoursFeatureGroup == true)
                    {
                        appGruop = DataObject.CHoursFeaturesDec;
                        if (appGruop.IndexOf(",") == -1)
                        {
                            sToolTip = sToolTip + "Feature Group: " + appGruop + " ; ";
                        }
                        else
                        {
                            sToolTip = sToolTip + "Feature Groups: " + appGruop + " ; ";
                        }
                    }
                }

                if (DataObject.GroupName.Contains("Users"))
                {
                    if (DataObject.HoursUser == true)
                    {
                        userName = DataObject.CHoursUser;
                        UserDescName = DataObject.CHoursUserDec;
                        if (UserDescName.IndexOf(",") == -1)
                        {
                            sToolTip = sToolTip + "User: " + UserDescName + " ; ";
                        }
                        else
                        {
                            sToolTip = sToolTip + "Users: " + UserDescName + " ; ";
                        }
                    }
                }

                if (DataObject.GroupName.Contains("User Groups"))
                {
                    if (DataObject.HoursUserGroup == true)
                    {
                        userGroup = DataObject.CHoursUserDec;
                        if (userGroup.IndexOf(",") == -1)
                        {
                            sToolTip = sToolTip + "User Group: " + userGroup + " ; ";
                        }
                        else
                        {
                            sToolTip = sToolTip + "User Groups: " + userGroup + " ; ";
                        }
                    }
                }

                if (DataObject.GroupName.Contains("Hosts"))
                {
                    if (DataObject.HoursHost == true)
                    {
                        HostName = DataObject.CHoursHost;
                        HostDescName = DataObject.CHoursHostDec;
                        if (HostDescName.IndexOf(",") == -1)
                        {
                            sToolTip = sToolTip + "Host: " + HostDescName + " ; ";
                        }
                        else
                        {
                            sToolTip = sToolTip + "Hosts: " + HostDescName + " ; ";
                        }
                    }
                }

                if (DataObject.GroupName.Contains("Host Groups"))
                {
                    if (DataObject.HoursHostGroup == true)
                    {
                        hostGroup = DataObject.CHoursHostDec;
                        if (hostGroup.IndexOf(",") == -1)
                        {
                            sToolTip = sToolTip + "Host Group: " + hostGroup + " ; ";
                        }
                        else
                        {
                            sToolTip = sToolTip + "Host Groups: " + hostGroup + " ; ";
                        }
                    }
                }

                // Both lists are cleared before the fields are pointed at DataObject's lists at
                // the end of this region.
                ItemList.Clear();
                ItemDescList.Clear();

                // With "Not In Use", the first type whose flag is set and whose value was filled
                // above sets the x-axis column, in the order features, feature groups, servers,
                // server groups, users, hosts, user groups, host groups. This order differs from
                // the tooltip order. For example, with both users and hosts selected, the labels
                // come from "UserName". The winning type's value is reloaded from its id field.
                if (DataObject.MultipleInOne == "Not In Use")
                {
                    if ((DataObject.HoursFeature == true) && (appName != string.Empty))
                    {
                        appName = DataObject.CHoursFeatures;
                        strMultipleInOne = "AppNameDesc";
                    }

                    else if ((DataObject.HoursFeatureGroup == true) && (appGruop != string.Empty))
                    {
                        appGruop = DataObject.CHoursFeatureGroup;
                        strMultipleInOne = "AppGroup";
                    }

                    else if ((DataObject.HoursServer == true) && (serverName != string.Empty))
                    {
                        serverName = DataObject.CHoursServers;
                        strMultipleInOne = "ServerNameDesc";
                    }

                    else if ((DataObject.HoursServerGroup == true) && (serverGroup != string.Empty))
                    {
                        serverGroup = DataObject.CHoursServerGroup;
                        strMultipleInOne = "ServerGroup";
                    }

                    else if ((DataObject.HoursUser == true) && (userName != string.Empty))
                    {
                        userName = DataObject.CHoursUser;
                        strMultipleInOne = "UserName";
                    }

                    else if ((DataObject.HoursHost == true) && (HostName != string.Empty))
                    {
                        HostName = DataObject.CHoursHost;
                        strMultipleInOne = "UserHost";
                    }

                    else if ((DataObject.HoursUserGroup == true) && (userGroup != string.Empty))
                    {
                        userGroup = DataObject.CHoursUserGroup;
                        strMultipleInOne = "UserGroup";
                    }

                    else if ((DataObject.HoursHostGroup == true) && (hostGroup != string.Empty))
                    {
                        hostGroup = DataObject.CHoursHostGroup;
                        strMultipleInOne = "HostGroup";
                    }
                }
                else
                {
                    // With an explicit MultipleInOne value, only the type named by that exact
                    // string is reloaded and sets the column. The four group tests are separate
                    // ifs, but since the strings differ, at most one branch runs. An unknown value
                    // leaves strMultipleInOne empty.
                    if (DataObject.MultipleInOne == "Features")
                    {
                        appName = DataObject.CHoursFeatures;
                        strMultipleInOne = "AppNameDesc";
                    }
                    else if (DataObject.MultipleInOne == "Servers")
                    {
                        serverName = DataObject.CHoursServers;
                        strMultipleInOne = "ServerNameDesc";
                    }

                    else if (DataObject.MultipleInOne == "Users")
                    {
                        userName = DataObject.CHoursUser;
                        strMultipleInOne = "UserName";
                    }

                    else if (DataObject.MultipleInOne == "Hosts")
                    {
                        HostName = DataObject.CHoursHost;
                        strMultipleInOne = "UserHost";
                    }

                    if (DataObject.MultipleInOne == "Feature Groups")
                    {
                        appGruop = DataObject.CHoursFeatureGroup;
                        strMultipleInOne = "AppGroup";
                    }

                    if (DataObject.MultipleInOne == "Server Groups")
                    {
                        serverGroup = DataObject.CHoursServerGroup;
                        strMultipleInOne = "ServerGroup";
                    }

                    if (DataObject.MultipleInOne == "User Groups")
                    {
                        userGroup = DataObject.CHoursUserGroup;
                        strMultipleInOne = "UserGroup";
                    }

                    if (DataObject.MultipleInOne == "Host Groups")
                    {
                        hostGroup = DataObject.CHoursHostGroup;
                        strMultipleInOne = "HostGroup";
                    }
                }

                
                // From here on, both fields refer to the caller's lists rather than to copies.
                ItemList = DataObject.HoursItemList;
                ItemDescList = DataObject.HoursItemDescList;

                #endregion Assign Variable from DataObject

                // In interactive runs, an explicit "Multiple in one" type must also be selected
                // and must have a value, or a message is shown and a new 1001-slot array is
                // returned. The success flags are not touched on this path, and auto-chart runs
                // skip the check.
                if (!Global.bAutoChart)
                {
                    /* Check for all list for not generating chart for unavailable data */
                    if ((DataObject.MultipleInOne == "Features") && ((DataObject.HoursFeature != true) || (appName == string.Empty)))
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return new ChartControl[1001];
                    }

                    else if ((DataObject.MultipleInOne == "Servers") && ((DataObject.HoursServer != true) || (serverName == string.Empty)))
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return new ChartControl[1001];
                    }

                    else if ((DataObject.MultipleInOne == "Feature Groups") && ((DataObject.HoursFeatureGroup != true) || (appGruop == string.Empty)))
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return new ChartControl[1001];
                    }

                    else if ((DataObject.MultipleInOne == "Server Groups") && ((DataObject.HoursServerGroup != true) || (serverGroup == string.Empty)))
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return new ChartControl[1001];
                    }

                    else if ((DataObject.MultipleInOne == "User Groups") && ((DataObject.HoursUserGroup != true) || (userGroup == string.Empty)))
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return new ChartControl[1001];
                    }

                    else if ((DataObject.MultipleInOne == "Host Groups") && ((DataObject.HoursHostGroup != true) || (hostGroup == string.Empty)))
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return new ChartControl[1001];
                    }

                    else if ((DataObject.MultipleInOne == "Users") && ((DataObject.HoursUser != true) || (userName == string.Empty)))
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return new ChartControl[1001];
                    }

                    else if ((DataObject.MultipleInOne == "Hosts") && ((DataObject.HoursHost != true) || (HostName == string.Empty)))
                    {
                        MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return new ChartControl[1001];
                    }
                }

                // The raw dates and the trimmed interval go to the service unchanged. TimeFrame is
                // split on '-', so a value such as "X-Y" gives a start of "X" and an end of "Y". A
                // value without '-' makes the index 1 read below throw, which ends in the outer
                // catch.
                DateTime dtQueryMinDate = DataObject.FromDate;
                DateTime dtQueryMaxDate = DataObject.ToDate;
                string StrInterval = DataObject.StrInterval;
                string strTableNameInput = DataObject.GroupName;
                string[] arrTimeFrames = DataObject.TimeFrame.Split('-');
                string strFromDateTime = string.Empty;
                string strToDateTime = string.Empty;

                // Both ends of the range are shown as short dates in the current culture. Every
                // branch below formats ToDate the same way, so the To text is
                // ToDate.ToShortDateString() whatever the preset or chart type.
                strFromDateTime = DataObject.FromDate.ToShortDateString();

                if (DataObject.BFromToChecked)
                {
                    strToDateTime = DataObject.ToDate.ToShortDateString();
                }
                else if (DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days" || DataObject.StrPresetValue == "Last 24 hours" || DataObject.StrPresetValue == "Last 14 days" || DataObject.StrPresetValue == "Last 21 days" || DataObject.StrPresetValue == "Last 2 month" || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month" || DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month" || DataObject.StrPresetValue == "Last 12 month")
                {
                    strToDateTime = DataObject.ToDate.ToShortDateString();
                }
                else
                {
                    strToDateTime = DataObject.ToDate.ToShortDateString();
                }


                if (DataObject.ChartType == "Month")
                {
                    strToDateTime = DataObject.ToDate.ToShortDateString();
                }

                // The marker is turned into a plain word before the title is built, so the
                // escaping step later has no angle brackets of its own to escape here.
                if (sToolTip.Contains("<Unassigned>"))
                {
                    sToolTip = sToolTip.Replace("<Unassigned>", "Unassigned");
                }


                // WeekDays is a comma-separated list of day numbers, "1" for Sunday through "7"
                // for Saturday. It must not be null, because Split runs before the IsNullOrEmpty
                // test. An empty string splits into one empty item, so that case reaches the first
                // branch through the IsNullOrEmpty test.
                string sWeekDays = DataObject.WeekDays;
                string[] strWeekDays = sWeekDays.Split(',');
                int iWeekDaysCount = strWeekDays.Length;
                string sWeekDirection = string.Empty;
                string sWeekDaysText = string.Empty;

                // For all seven days or none, the text is the culture's first weekday, then " - ",
                // then the coming Saturday. DayOfWeek counts Sunday as 0, so 6 minus today's
                // number is the days left to Saturday. For example, on Wednesday (3), 3 days are
                // added. On a Saturday, 0 days are added, so the end name is always "Saturday".
                if ((strWeekDays.Length == 7) || (string.IsNullOrEmpty(sWeekDays)))
                {
                    int iTodayDay = (int)DateTime.Now.DayOfWeek;
                    int idayBalance = 6 - iTodayDay;
                    sWeekDaysText = sWeekDaysText + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek.ToString() + " - " + DateTime.Now.AddDays(idayBalance).DayOfWeek.ToString();
                }
                else
                {
                    // Each known day number adds its name and a comma. Items outside "1" to "7"
                    // are skipped, so "2,9,4" gives "Monday,Wednesday,".
                    foreach (string item in strWeekDays)
                    {
                        if (item.Equals("1"))
                        {
                            sWeekDirection = sWeekDirection + "Sunday" + ",";
                        }
                        else if (item.Equals("2"))
                        {
                            sWeekDirection = sWeekDirection + "Monday" + ",";
                        }
                        else if (item.Equals("3"))
                        {
                            sWeekDirection = sWeekDirection + "Tuesday" + ",";
                        }
                        else if (item.Equals("4"))
                        {
                            sWeekDirection = sWeekDirection + "Wednesday" + ",";
                        }
                        else if (item.Equals("5"))
                        {
                            sWeekDirection = sWeekDirection + "Thursday" + ",";
                        }
                        else if (item.Equals("6"))
                        {
                            sWeekDirection = sWeekDirection + "Friday" + ",";
                        }
                        else if (item.Equals("7"))
                        {
                            sWeekDirection = sWeekDirection + "Saturday" + ",";
                        }
                    }
                }

                // Drops the trailing comma, for example "Monday,Wednesday," becomes
                // "Monday,Wednesday". This replaces the text from the range branch only when a day
                // name was added.
                if (sWeekDirection.LastIndexOf(",") > 0)
                {
                    sWeekDaysText = sWeekDirection.Remove(sWeekDirection.Length - 1); 
                }

                // The header keeps a literal "<br/>" as a line break. The escaping step below
                // turns it back into a real break after all other angle brackets are escaped.
                sTitle = "Hours Chart - " + sToolTip +
                 "<br/>Date range: " + strFromDateTime + " to " + strToDateTime +
                 "; Time Frame : " + DataObject.TimeFrame
                + ";";

                // Only interactive runs ask, and only when the caller has not set
                // BMoreThanTenThousand. A full-year preset at a small interval produces many
                // slots. For example, at 60 minutes a year has 365 × 24 = 8,760 hourly slots,
                // which matches the first message.
                if (!Global.bAutoChart)
                {
                    if (!(DataObject.BMoreThanTenThousand))
                    {
                        DialogResult dlgReturn = DialogResult.No;
                        bool bDo = true;

                        // At most one of these tests can match, since StrInterval holds a single
                        // value. bDo becomes false only when a question was shown. dlgReturn
                        // starts at No, so any answer other than Yes sets BReturn and returns a
                        // new 1001-slot array before anything is drawn.
                        if (DataObject.StrInterval == "60")
                        {
                            if ((DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                            {
                                dlgReturn = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                bDo = false;
                            }
                        }
                        if (DataObject.StrInterval == "30")
                        {
                            if ((DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                            {
                                dlgReturn = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                bDo = false;
                            }
                        }
                        if (DataObject.StrInterval == "20")
                        {
                            if ((DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                            {
                                dlgReturn = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                bDo = false;
                            }
                        }
                        if (DataObject.StrInterval == "10")
                        {
                            if ((DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                            {
                                dlgReturn = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                bDo = false;
                            }
                        }
                        if (DataObject.StrInterval == "6")
                        {
                            if ((DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year"))
                            {
                                dlgReturn = MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                bDo = false;
                            }
                        }
                        if (bDo == false)
                        {
                            if (dlgReturn == DialogResult.Yes)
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

                // With "new chart in new tab" checked, the slot is the 0-based form of the 1-based
                // DataObject.ITab. For example, ITab 3 gives slot 2. Otherwise every run draws
                // into slot 0. The same index is used below for the tab text, the export table,
                // the created-date flag and the drill-down list.
                int ITabSaved = 0;

                if (DataObject.BNewChartinNewtabChecked)
                {
                    ITabSaved = DataObject.ITab;
                    ITabSaved = ITabSaved - 1;
                }

                // The rest of the method works on the array RemoveTabItem returns and needs a
                // control at ITabSaved. A null there throws on the first access, and the outer
                // catch then returns this array unchanged.
                ChartControlArray = new CommonMethosService().RemoveTabItem(ChartControlArray, DataObject);

                // A scheduled run whose image name is blank after trimming gets a default name,
                // which is later used when saving. ImageName must not be null, because Trim is
                // called on it.
                if (objSchedule != null)
                {
                    if (objSchedule.ImageName.Trim().Equals(string.Empty))
                    {
                        objSchedule.ImageName = "Hours Chart";
                    }
                }
                // Interactive runs with a tab control set the tab text. The strip text uses the
                // first non-empty description in the order user, feature, host, server, and falls
                // back to "Hours Chart". The export table's Namespace below uses the same order.
                if (objSchedule == null)
                {
                    if (DataObject.tabControl != null)
                    {
                        DataObject.tabControl.Tabs[ITabSaved].Text = "Hours Chart";
                        if (DataObject.CHoursUserDec != "")
                        {
                            DataObject.tabControl.TabStrip.Text = DataObject.CHoursUserDec;
                        }
                        else if (DataObject.CHoursFeaturesDec != "")
                        {
                            DataObject.tabControl.TabStrip.Text = (DataObject.CHoursFeaturesDec);
                        }
                        else if (DataObject.CHoursHostDec != "")
                        {
                            DataObject.tabControl.TabStrip.Text = DataObject.CHoursHostDec;
                        }
                        else if (DataObject.CHoursServersDec != "")
                        {
                            DataObject.tabControl.TabStrip.Text = DataObject.CHoursServersDec;
                        }
                        else
                        {
                            DataObject.tabControl.TabStrip.Text = "Hours Chart";
                        }
                    }
                }
                // The control is cleared so that series, labels and settings from an earlier chart
                // in this slot do not mix with the new one. It then renders through GDI.
                ChartControlArray[ITabSaved].Clear();
                ChartControlArray[ITabSaved].Settings.RenderDevice = RenderDevice.GDI;

                ChartControlArray[ITabSaved].Background.FillEffect.Color = Color.White;

                ChartLabel ClsHoursChartLable_1 = new ChartLabel();
                
                // The order matters. Separator spacing is tidied first, then '&' is escaped before
                // '<', '>' and quotes so that the new entities are not escaped twice. Last, the
                // escaped line break is turned back into a real <br/>. For example, "A &
                // B<br/>Date" becomes "A &amp; B<br/>Date". Any other '<' from user text stays
                // escaped.
                sTitle = sTitle.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("&lt;br/&gt;", "<br/>");

                ClsHoursChartLable_1 = ChartControlArray[ITabSaved].Labels.AddHeader(sTitle);
                ClsHoursChartLable_1.TextProps.HorzAlign = HorzAlign.Center;
                ClsHoursChartLable_1.TextProps.VertAlign = VertAlign.Center;
                ClsHoursChartLable_1.TextProps.Backplane.Visible = false;
                ClsHoursChartLable_1.TextProps.TextType = TextType.Dot;
                ClsHoursChartLable_1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);

                // A long title (over 120 characters) gets a smaller vertical margin, 1 instead of
                // 3, so its lines take less height. The horizontal margin is 10 in both cases.
                if (sTitle.Length > 120)
                {
                    ClsHoursChartLable_1.HorizontalMargin = (float)10;
                    ClsHoursChartLable_1.VerticalMargin = (float)1;
                }
                else
                {
                    ClsHoursChartLable_1.HorizontalMargin = (float)10;
                    ClsHoursChartLable_1.VerticalMargin = (float)3;
                }

                // All axis, wall and series settings below apply to the control's first chart.
                Chart ClsHoursChart_1 = ChartControlArray[ITabSaved].Charts[0];
                
                ClsHoursChart_1.MarginMode = MarginMode.Stretch;
                ClsHoursChart_1.Margins = new System.Drawing.RectangleF(15, 12, 70, 70);

                ClsHoursChart_1.Axis(StandardAxis.Depth).Visible = false;

                // Several x-axis settings are assigned more than once, and the last assignment
                // wins. The final state is a dimension scale with manual labels, text at 45
                // degrees, no staggering, and right-aligned Arial 10 dot text. Manual labels are
                // required because the loop below adds one text label for each bar.
                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;

                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).StaggerTexts = true;

                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;

                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Text.Orientation = 45;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).StaggerTexts = false;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Text.Font = new Font("Arial", 10);
                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Text.TextType = TextType.Dot;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Text.HorzAlign = HorzAlign.Right;

                ClsHoursChart_1.Axis(StandardAxis.PrimaryY).Text.Font = new Font("Arial", 10);
                ClsHoursChart_1.Axis(StandardAxis.PrimaryY).Text.TextType = TextType.Dot;
                // AutoMin is off and the step is custom. The maximum and the step are set after
                // the query, from the largest HoursUsed value.
                ClsHoursChart_1.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryY).ValueFormatting.Format = ValueFormat.Number;
                ClsHoursChart_1.Axis(StandardAxis.PrimaryY).NumericScale.MajorTickMode = MajorTickModeNumeric.CustomStep;
                


                // Sets white-to-white gradients for the background and three walls. The registry
                // reads below may replace only the begin and end colors, so the gradient styles
                // set here stay.
                ChartControlArray[ITabSaved].Background.FillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant3, Color.White, Color.White);
                ClsHoursChart_1.Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                ClsHoursChart_1.Wall(ChartWallType.Back).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
                ClsHoursChart_1.Wall(ChartWallType.Floor).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

                // Four read-only keys under the current user hold stored ARGB integers. A missing
                // key gives null, and a missing value converts to 0. Both cases fall back to
                // white, so a stored color of exactly 0 cannot be used. Wall colors apply to the
                // left, back and floor walls together, and surrounding colors apply to the control
                // background.
                Microsoft.Win32.RegistryKey ChartBGBegin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartBGBegin", false);
                Microsoft.Win32.RegistryKey ChartBGEnd = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartBGEnd", false);
                Microsoft.Win32.RegistryKey ChartSurrBegin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartSurroundingsBegin", false);
                Microsoft.Win32.RegistryKey ChartSurrEnd = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\RSettingsChartSurroundingsEnd", false);

                if (ChartBGBegin != null)
                {
                    int iChartBGBegin = Convert.ToInt32(ChartBGBegin.GetValue("iChartBegin"));
                    if (iChartBGBegin != 0)
                    {
                        Color chartGradientBeginColor = Color.FromArgb(iChartBGBegin);
                        ClsHoursChart_1.Wall(ChartWallType.Left).FillEffect.BeginColor = chartGradientBeginColor;
                        ClsHoursChart_1.Wall(ChartWallType.Back).FillEffect.BeginColor = chartGradientBeginColor;
                        ClsHoursChart_1.Wall(ChartWallType.Floor).FillEffect.BeginColor = chartGradientBeginColor;
                    }
                    else
                    {
                        ClsHoursChart_1.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                        ClsHoursChart_1.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                        ClsHoursChart_1.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    ClsHoursChart_1.Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                    ClsHoursChart_1.Wall(ChartWallType.Back).FillEffect.BeginColor = Color.White;
                    ClsHoursChart_1.Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
                }

                if (ChartBGEnd != null)
                {
                    int iChartBGEnd = Convert.ToInt32(ChartBGEnd.GetValue("iChartEnd"));
                    if (iChartBGEnd != 0)
                    {
                        Color chartGradientEndColor = Color.FromArgb(iChartBGEnd);
                        ClsHoursChart_1.Wall(ChartWallType.Left).FillEffect.EndColor = chartGradientEndColor;
                        ClsHoursChart_1.Wall(ChartWallType.Back).FillEffect.EndColor = chartGradientEndColor;
                        ClsHoursChart_1.Wall(ChartWallType.Floor).FillEffect.EndColor = chartGradientEndColor;
                    }
                    else
                    {
                        ClsHoursChart_1.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                        ClsHoursChart_1.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                        ClsHoursChart_1.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    ClsHoursChart_1.Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                    ClsHoursChart_1.Wall(ChartWallType.Back).FillEffect.EndColor = Color.White;
                    ClsHoursChart_1.Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
                }

                if (ChartSurrBegin != null)
                {
                    int iChartSurrBegin = Convert.ToInt32(ChartSurrBegin.GetValue("iChartSurrBegin"));
                    if (iChartSurrBegin != 0)
                    {
                        Color ChartSurrBegincolor = Color.FromArgb(iChartSurrBegin);
                        ChartControlArray[ITabSaved].Background.FillEffect.BeginColor = ChartSurrBegincolor;
                    }
                    else
                    {
                        ChartControlArray[ITabSaved].Background.FillEffect.BeginColor = Color.White;
                    }
                }
                else
                {
                    ChartControlArray[ITabSaved].Background.FillEffect.BeginColor = Color.White;
                }

                if (ChartSurrEnd != null)
                {
                    int iChartSurrEnd = Convert.ToInt32(ChartSurrEnd.GetValue("iChartSurrEnd"));
                    if (iChartSurrEnd != 0)
                    {
                        Color ChartSurrEndcolor = Color.FromArgb(iChartSurrEnd);
                        ChartControlArray[ITabSaved].Background.FillEffect.EndColor = ChartSurrEndcolor;
                    }
                    else
                    {
                        ChartControlArray[ITabSaved].Background.FillEffect.EndColor = Color.White;
                    }
                }
                else
                {
                    ChartControlArray[ITabSaved].Background.FillEffect.EndColor = Color.White;
                }

                // An empty label near the left edge. It takes part only in the axis-color setting
                // below.
                ChartLabel ClsHoursChartLable_2 = new ChartLabel();
                ClsHoursChartLable_2.Text = string.Empty;
                ClsHoursChartLable_2.HorizontalMargin = 50;
                ClsHoursChartLable_2.VerticalMargin = 97;
                ClsHoursChartLable_2.TextProps.HorzAlign = HorzAlign.Left;
                ClsHoursChartLable_2.TextProps.VertAlign = VertAlign.Top;
                ClsHoursChartLable_2.TextProps.Backplane.Visible = false;
                ClsHoursChartLable_2.TextProps.Font = new Font("Arial", 10);
                ClsHoursChartLable_2.TextProps.TextType = TextType.Dot;
                ChartControlArray[ITabSaved].Labels.Add(ClsHoursChartLable_2);

                // The y-axis title, rotated 90 degrees and centred vertically near the left edge.
                ChartLabel ClsHoursChartLable_3 = new ChartLabel();
                ClsHoursChartLable_3.Text = "Hours Used";

                ClsHoursChartLable_3.HorizontalMargin = 10;
                ClsHoursChartLable_3.VerticalMargin = 50;
                ClsHoursChartLable_3.TextProps.Orientation = 90;
                ClsHoursChartLable_3.TextProps.HorzAlign = HorzAlign.Left;
                ClsHoursChartLable_3.TextProps.VertAlign = VertAlign.Center;
                ClsHoursChartLable_3.TextProps.Backplane.Visible = false;
                ClsHoursChartLable_3.TextProps.Font = new Font("Arial", 10);
                ClsHoursChartLable_3.TextProps.TextType = TextType.Dot;
                ChartControlArray[ITabSaved].Labels.Add(ClsHoursChartLable_3);

                // The created-on label is always built and added to ArlCreatedDateTime, but it is
                // placed on the chart only when BShowDateTime is set.
                // strCreatedDateTimeInMove[ITabSaved] records "true" or null to match. Both lists
                // grow by one entry on every run that gets this far, including runs that later
                // find no data.
                ChartLabel ClsHoursChartLable_4 = new ChartLabel();
                ClsHoursChartLable_4.Text = "Created On: " + DateTime.Now.ToString();
                ClsHoursChartLable_4.HorizontalMargin = 10;
                ClsHoursChartLable_4.VerticalMargin = 100;
                ClsHoursChartLable_4.TextProps.HorzAlign = HorzAlign.Center;
                ClsHoursChartLable_4.TextProps.VertAlign = VertAlign.Bottom;
                ClsHoursChartLable_4.TextProps.FillEffect.Color = Color.Black;
                ClsHoursChartLable_4.TextProps.Backplane.Visible = false;
                ClsHoursChartLable_4.TextProps.Font = new Font("Arial", 10);
                ClsHoursChartLable_4.TextProps.TextType = TextType.Dot;
                if (DataObject.BShowDateTime)
                {
                    ChartControlArray[ITabSaved].Labels.Add(ClsHoursChartLable_4);
                    DataObject.strCreatedDateTimeInMove[ITabSaved] = "true";
                }
                else
                {
                    DataObject.strCreatedDateTimeInMove[ITabSaved] = null;
                }
                DataObject.ArlCreatedDateTime.Add(ClsHoursChartLable_4);
                DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);

                #region new webservice datacontract
                
                // The request carries the time-frame ends, the duplicate flag, the eight ids, the
                // four descriptions, GroupName, the label column, the interval, the raw dates, the
                // concurrency flag and the weekday list.
                DataContractFlex obj = new DataContractFlex();
                obj.StartTimeFrame = arrTimeFrames[0].ToString();
                obj.EndTimeFrame = arrTimeFrames[1].ToString();
                if (DataObject.DuplicateUsage == true)
                {
                    obj.bDuplicate = true;
                }
                else
                {
                    obj.bDuplicate = false;
                }

                obj.AppName = appName;
                obj.AppNameDesc = appDescName;
                obj.ServerName = serverName;
                obj.ServerNameDesc = serverDescName;
                obj.HourListUserName = userName;
                obj.UserNameDesc = UserDescName;
                obj.HourListHostName = HostName;
                obj.HostNameDesc = HostDescName;
                obj.AppGroup = appGruop;
                obj.ServerGroup = serverGroup;
                obj.UserGroup = userGroup;
                obj.HostGroup = hostGroup;
                obj.GroupName = strTableNameInput;
                obj.StrMultipleInOneText = strMultipleInOne;
                obj.Interval = StrInterval;
                obj.MinDate = dtQueryMinDate;
                obj.MaxDate = dtQueryMaxDate;
                obj.ConcurrentUsage = DataObject.BConcurrentUsage;
                obj.WeekDays = DataObject.WeekDays;
                // When nothing at all was selected, the slot is cleared and a new array is
                // returned without calling the service. The success flags keep whatever values
                // they had before.
                if (obj.AppName == string.Empty && obj.ServerName == string.Empty && obj.AppGroup == string.Empty && obj.HourListUserName == string.Empty && obj.HourListHostName == string.Empty && obj.ServerGroup == string.Empty && obj.UserGroup == string.Empty && obj.HostGroup == string.Empty)
                {
                        ChartControlArray[ITabSaved].Clear();
                        return new ChartControl[1001];
                }
                
                DataSet dsMonthly = null;
                
                try
                {
                    // BConcurrentUsage chooses which of the two service operations runs. Both take
                    // the same request and return a DataSet whose first table is read below.
                    MyServiceClient proxy = new MyServiceClient();
                    if (DataObject.BConcurrentUsage)
                    {
                        dsMonthly = proxy.GetDataForHoursChart(obj);
                    }
                    else
                    {
                        dsMonthly = proxy.GetDataForHoursChart_AvoidConcurrentUsage(obj);
                    }

                    // An empty first table shows a message only in interactive runs. In scheduled
                    // runs, SaveText is called instead. Of the two return flags, the one matching
                    // the tab mode is set, BSuccess is false, and a new array is returned.
                    if (dsMonthly.Tables[0].Rows.Count <= 0)
                    {
                        
                        if (objSchedule == null)
                        {
                            MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on these Search filter", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            ChartControlArray[ITabSaved].Clear();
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
                        
                        if (objSchedule != null)
                        {
                            new CommonMethosService().SaveText(DataObject, objSchedule);
                        }
                        
                        DataObject.BSuccess = false;
                        ChartControlArray[ITabSaved].Clear();
                        return new ChartControl[1001];
                    }

                    // The service table itself, not a copy, is stored for export at this slot. Its
                    // Namespace holds a display name picked as for the tab strip. Because the
                    // filter below sets Sort and RowFilter on this table's DefaultView, the stored
                    // table's default view carries that sort and filter too.
                    Global.dtExportData[ITabSaved] = new DataTable();
                    Global.dtExportData[ITabSaved] = dsMonthly.Tables[0];

                    if (DataObject.CHoursUserDec != "")
                    {
                        Global.dtExportData[ITabSaved].Namespace = DataObject.CHoursUserDec;
                    }
                    else if (DataObject.CHoursFeaturesDec != "")
                    {
                        Global.dtExportData[ITabSaved].Namespace = DataObject.CHoursFeaturesDec;
                    }
                    else if (DataObject.CHoursHostDec != "")
                    {
                        Global.dtExportData[ITabSaved].Namespace = DataObject.CHoursHostDec;
                    }
                    else if (DataObject.CHoursServersDec != "")
                    {
                        Global.dtExportData[ITabSaved].Namespace = DataObject.CHoursServersDec;
                    }
                    else
                    {
                        Global.dtExportData[ITabSaved].Namespace = "Hours Chart";
                    }

                    // When the chart replaces the current one, the drill-down list is cleared
                    // first, so the insert at slot 0 is valid. In new-tab mode, Insert needs
                    // ITabSaved to be no greater than the list's count.
                    if (DataObject.BNewChartinNewtabChecked == false)
                    {
                        DataObject.DrillDownInfoList.Clear();
                    }

                    DataObject.DrillDownInfoList.Insert(ITabSaved, obj);
                }
                catch (Exception eSQL)
                {
                    // A service failure is logged in two places and returns an empty array.
                    // The flags are set as in the no-data case, so the caller sees a failure.
                    new CommonMethosService().TrackAutoChart("SoldeVo->ClsHoursChart->HoursChart()", eSQL.Message.ToString() + "-->" + eSQL.Source.ToString() + Environment.NewLine + eSQL.StackTrace.ToString() + Environment.NewLine + eSQL.ToString(), "0");
                    CGlobalLogging.Error("Error27", eSQL.Source + " " + eSQL.StackTrace + " " + eSQL.Message);
                    DataObject.BFirstChartReturn = !DataObject.BNewChartinNewtabChecked;
                    DataObject.BSecondChartReturn = DataObject.BNewChartinNewtabChecked;
                    DataObject.BSuccess = false;
                    return new ChartControl[1001];
                }
                // The maximum comes from the whole service table, before any filtering, so the y
                // axis may be taller than the bars shown. If Compute fails or returns no usable
                // value, the exception is logged and the maximum stays 0.
                long dMaxVal = 0;
                try
                {
                    dMaxVal = Convert.ToInt64(dsMonthly.Tables[0].Compute("max(HoursUsed)", string.Empty));
                }
                catch (Exception ex)
                {
                    new CommonMethosService().TrackAutoChart("SoldeVo->ClsHoursChart->HoursChart()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                    CGlobalLogging.Error("Error28", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                }

                ClsHoursChart_1.Axis(StandardAxis.PrimaryY).NumericScale.Max = Convert.ToDouble(dMaxVal);

                // The step targets about ten ticks, rounded down to a multiple of 10 and never
                // below 10. For example, a maximum of 250 gives 25, then 25 − 5 = 20. A maximum of
                // 80 gives 8, so the step is 10. Any maximum under 10, including 0, gets a step of
                // 1. Math.Round rounds halves to even, so 150 / 10 = 15 stays 15 and yields 10.
                if (dMaxVal >= 10)
                {
                    double dCutomStep = Math.Round((ClsHoursChart_1.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10));
                    if (Math.Round(ClsHoursChart_1.Axis(StandardAxis.PrimaryY).NumericScale.Max / 10) <= 10)
                    {
                        ClsHoursChart_1.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 10;
                    }
                    else
                    {
                        ClsHoursChart_1.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = dCutomStep - (dCutomStep % 10);
                    }
                }
                else
                {
                    ClsHoursChart_1.Axis(StandardAxis.PrimaryY).NumericScale.CustomStep = 1;
                }

                // Two bar series share each x position. The first is in Series mode and the second
                // is Clustered, so each row's hours bar and borrow bar stand side by side. Both
                // show every data label in small dot text.
                BarSeries Hours_Used_BarSeries = (BarSeries)ClsHoursChart_1.Series.Add(SeriesType.Bar);
                BarSeries Borrow_BarSeries = (BarSeries)ClsHoursChart_1.Series.Add(SeriesType.Bar);

                Hours_Used_BarSeries.Name = "HoursUsed";
                Hours_Used_BarSeries.DataLabels.ArrowLength = 0f;
                Hours_Used_BarSeries.DataLabels.ArrowLine.Width = 0;
                Hours_Used_BarSeries.MultiBarMode = MultiBarMode.Series;
                Hours_Used_BarSeries.DataLabels.Mode = DataLabelsMode.Every;
                Hours_Used_BarSeries.DataLabels.Text.Font = new Font("Arial", 7);
                Hours_Used_BarSeries.DataLabels.Text.TextType = TextType.Dot;
                Hours_Used_BarSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.RaisedInner;

                Borrow_BarSeries.Name = "Borrow";
                Borrow_BarSeries.DataLabels.ArrowLength = 0f;
                Borrow_BarSeries.DataLabels.ArrowLine.Width = 0;
                Borrow_BarSeries.MultiBarMode = MultiBarMode.Clustered;
                Borrow_BarSeries.DataLabels.Mode = DataLabelsMode.Every;
                Borrow_BarSeries.DataLabels.Text.Font = new Font("Arial", 7);
                Borrow_BarSeries.DataLabels.Text.TextType = TextType.Dot;
                Borrow_BarSeries.DataLabels.Text.Backplane.Style = BackplaneStyle.RaisedInner;

                // With color on, hours bars use dark orange and borrow bars use cornflower blue,
                // either as the border on a white fill or as the fill with a black border. Without
                // color, everything is white or black with black borders. In every case both fills
                // are set to 50% transparency.
                if (DataObject.BColorOn)
                {
                    if (DataObject.BFillEffectChecked == false)
                    {
                        Hours_Used_BarSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                        Hours_Used_BarSeries.BarFillEffect.SetSolidColor(Color.White);
                        Hours_Used_BarSeries.BarBorder.Color = Color.DarkOrange;

                        Borrow_BarSeries.BarFillEffect.SetSolidColor(Color.White);
                        Borrow_BarSeries.Appearance.DefaultFillEffect.Color = Color.White;
                        Borrow_BarSeries.BarBorder.Color = Color.CornflowerBlue;
                    }
                    else
                    {
                        Hours_Used_BarSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrange);
                        Hours_Used_BarSeries.BarFillEffect.SetSolidColor(Color.DarkOrange);
                        Hours_Used_BarSeries.BarBorder.Color = Color.Black;

                        Borrow_BarSeries.BarFillEffect.SetSolidColor(Color.CornflowerBlue);
                        Borrow_BarSeries.Appearance.DefaultFillEffect.Color = Color.CornflowerBlue;
                        Borrow_BarSeries.BarBorder.Color = Color.Black;
                    }
                    Hours_Used_BarSeries.Appearance.DefaultFillEffect.SetTransparencyPercent(50);
                    Hours_Used_BarSeries.BarFillEffect.SetTransparencyPercent(50);
                    Borrow_BarSeries.BarFillEffect.SetTransparencyPercent(50);
                    Borrow_BarSeries.Appearance.DefaultFillEffect.SetTransparencyPercent(50);
                }
                    
                else
                {
                    if (DataObject.BFillEffectChecked == false)
                    {
                        Hours_Used_BarSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.White);
                        Hours_Used_BarSeries.BarFillEffect.SetSolidColor(Color.White);
                        Hours_Used_BarSeries.BarBorder.Color = Color.Black;

                        Borrow_BarSeries.BarFillEffect.SetSolidColor(Color.White);
                        Borrow_BarSeries.Appearance.DefaultFillEffect.Color = Color.White;
                        Borrow_BarSeries.BarBorder.Color = Color.Black;
                    }
                    else
                    {
                        Hours_Used_BarSeries.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                        Hours_Used_BarSeries.BarFillEffect.SetSolidColor(Color.Black);
                        Hours_Used_BarSeries.BarBorder.Color = Color.Black;

                        Borrow_BarSeries.BarFillEffect.SetSolidColor(Color.Black);
                        Borrow_BarSeries.Appearance.DefaultFillEffect.Color = Color.Black;
                        Borrow_BarSeries.BarBorder.Color = Color.Black;
                    }
                    Hours_Used_BarSeries.BarFillEffect.SetTransparencyPercent(50);
                    Borrow_BarSeries.BarFillEffect.SetTransparencyPercent(50);

                    Hours_Used_BarSeries.Appearance.DefaultFillEffect.SetTransparencyPercent(50);
                    Borrow_BarSeries.Appearance.DefaultFillEffect.SetTransparencyPercent(50);
                }

                // "All" uses the service table directly. Every other choice first sorts ascending
                // by HoursUsed and builds a new table from a filter on the DataView. For example,
                // "Between" with 5 and 20 becomes "HoursUsed >=5 AND HoursUsed <=20". An unknown
                // choice leaves dtSortTable empty, which the check below treats as no matching
                // data.
                DataTable dtSortTable = new DataTable();
                if (DataObject.HoursUsedCmbSelectedString == "All")
                {
                    dtSortTable = dsMonthly.Tables[0];
                }
                else
                {
                    DataView FinalResult = new DataView();
                    FinalResult = dsMonthly.Tables[0].DefaultView;
                    FinalResult.Sort = "HoursUsed";

                    if (DataObject.HoursUsedCmbSelectedString == "Between")
                    {
                        FinalResult.RowFilter = "HoursUsed >=" + DataObject.HoursUsedFrom + " AND HoursUsed <=" + DataObject.HoursUsedTo;
                        dtSortTable = FinalResult.ToTable();
                    }
                    else if (DataObject.HoursUsedCmbSelectedString == "Greater than / Equal to")
                    {
                        FinalResult.RowFilter = "HoursUsed >=" + DataObject.HoursUsedFrom;
                        dtSortTable = FinalResult.ToTable();
                    }
                    else if (DataObject.HoursUsedCmbSelectedString == "Less than / Equal to")
                    {
                        FinalResult.RowFilter = "HoursUsed <=" + DataObject.HoursUsedFrom;
                        dtSortTable = FinalResult.ToTable();
                    }
                    else if (DataObject.HoursUsedCmbSelectedString == "Equal to")
                    {
                        FinalResult.RowFilter = "HoursUsed =" + DataObject.HoursUsedFrom;
                        dtSortTable = FinalResult.ToTable();
                    }
                    else if (DataObject.HoursUsedCmbSelectedString == "Top")
                    {
                        // Top sorts descending and keeps the first HoursUsedTo rows, or all rows
                        // when fewer exist. For example, Top 3 of the values 9, 4, 7, 1 keeps 9,
                        // 7, 4. A count of 0 gives an empty sequence, which CopyToDataTable
                        // refuses with an exception that ends in the outer catch.
                        DataTable dtSortTable_1 = new DataTable();
                        FinalResult.Sort = "HoursUsed DESC";
                        dtSortTable_1 = FinalResult.ToTable();

                        if (dsMonthly != null && dsMonthly.Tables[0].Rows.Count > 0 && FinalResult.Count >= DataObject.HoursUsedTo)
                        
                            dtSortTable = dtSortTable_1.AsEnumerable().Take(DataObject.HoursUsedTo).CopyToDataTable();
                            
                        else if (dsMonthly != null && dsMonthly.Tables[0].Rows.Count > 0)
                            
                            dtSortTable = dtSortTable_1.AsEnumerable().CopyToDataTable();
                    }

                    // Data came back but none passed the filter. Interactive runs show a message.
                    // The flags are set as in the no-data case, and a new array is returned.
                    if (dsMonthly.Tables[0].Rows.Count > 0 && dtSortTable.Rows.Count <= 0)
                    {
                        if (!Global.bAutoChart)
                        {
                            MessageBoxEx.Show((IWin32Window)DataObject.ObjSender, "There is no data available based on selected filter condition.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            ChartControlArray[ITabSaved].Clear();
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
                        return new ChartControl[1001];
                    }
                }

                // Rows with zero or negative hours are skipped entirely, so the hours value, the
                // borrow value from "Linger" and the x label are added together and stay at the
                // same index. The label comes from the column named by strMultipleInOne, so the
                // result must contain that column. An empty value shows "<Unassigned>".
                for (int i = 0; i < dtSortTable.Rows.Count; i++)
                {
                    if (Convert.ToDouble(dtSortTable.Rows[i]["HoursUsed"].ToString()) > 0)
                    {
                        Hours_Used_BarSeries.Add(Convert.ToDouble(dtSortTable.Rows[i]["HoursUsed"].ToString()));
                        Borrow_BarSeries.Add(Convert.ToDouble(dtSortTable.Rows[i]["Linger"].ToString()));
                        if (dtSortTable.Rows[i][strMultipleInOne].ToString() != string.Empty)
                        {
                            ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Labels.Add(dtSortTable.Rows[i][strMultipleInOne].ToString());
                        }
                        else
                        {
                            ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Labels.Add("<Unassigned>");
                        }
                    }
                }
                // When borrowed usage is off, the borrow series is hidden and also removed from
                // the chart, so the legend and the layout show only the hours series.
                if (DataObject.BorrowedUsed == true)
                {
                    Borrow_BarSeries.Visible = true;
                }
                else
                {
                    Borrow_BarSeries.Visible = false;
                    ClsHoursChart_1.Series.Remove(Borrow_BarSeries);
                }

                Legend ClsHoursChart_1_Legend_0 = ChartControlArray[ITabSaved].Legends[0];
                
                ClsHoursChart_1_Legend_0.HorizontalMargin = 93;
                ClsHoursChart_1_Legend_0.VerticalMargin = 15;

                // The title color and the shared color for the other labels, the axis texts and
                // the legend come from two more registry keys. A missing key or a stored 0
                // restores the defaults: blue-grey for the title and black for the rest.
                Microsoft.Win32.RegistryKey TitleRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\SetTitleColor", false);
                Microsoft.Win32.RegistryKey AxisRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Client\\SetAxisColors", false);

                if (TitleRegKey != null)
                {
                    int iTitleColor = Convert.ToInt32(TitleRegKey.GetValue("iTitleColor"));
                    if (iTitleColor != 0)
                    {
                        ClsHoursChartLable_1.TextProps.FillEffect.Color = Color.FromArgb(iTitleColor);
                    }
                    else
                    {
                        ClsHoursChartLable_1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                    }
                }
                else
                {
                    ClsHoursChartLable_1.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                }

                if (AxisRegKey != null)
                {
                    int iAxisColor = Convert.ToInt32(AxisRegKey.GetValue("iAxisColor"));
                    if (iAxisColor != 0)
                    {
                        ClsHoursChartLable_2.TextProps.FillEffect.Color = Color.FromArgb(iAxisColor);
                        ClsHoursChartLable_3.TextProps.FillEffect.Color = Color.FromArgb(iAxisColor);
                        ClsHoursChartLable_4.TextProps.FillEffect.Color = Color.FromArgb(iAxisColor);
                        ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.FromArgb(iAxisColor);
                        ClsHoursChart_1.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.FromArgb(iAxisColor);
                        ClsHoursChart_1_Legend_0.Data.TextProps.FillEffect.Color = Color.FromArgb(iAxisColor);
                    }
                    else
                    {
                        ClsHoursChartLable_2.TextProps.FillEffect.Color = Color.Black;
                        ClsHoursChartLable_3.TextProps.FillEffect.Color = Color.Black;
                        ClsHoursChartLable_4.TextProps.FillEffect.Color = Color.Black;
                        ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                        ClsHoursChart_1.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                        ClsHoursChart_1_Legend_0.Data.TextProps.FillEffect.Color = Color.Black;
                    }
                }
                else
                {
                    ClsHoursChartLable_2.TextProps.FillEffect.Color = Color.Black;
                    ClsHoursChartLable_3.TextProps.FillEffect.Color = Color.Black;
                    ClsHoursChartLable_4.TextProps.FillEffect.Color = Color.Black;
                    ClsHoursChart_1.Axis(StandardAxis.PrimaryX).Text.FillEffect.Color = Color.Black;
                    ClsHoursChart_1.Axis(StandardAxis.PrimaryY).Text.FillEffect.Color = Color.Black;
                    ClsHoursChart_1_Legend_0.Data.TextProps.FillEffect.Color = Color.Black;
                }

                // Reaching this point means the bars are drawn. Both return flags are cleared so
                // the caller does not take the no-data path.
                DataObject.BSuccess = true;
                DataObject.BFirstChartReturn = false;
                DataObject.BSecondChartReturn = false;

                
                //Apply RegKey Setings
                if (ChartControlArray[ITabSaved] != null)
                {
                    // The first chart is replaced by whatever ApplySeeting returns, after all
                    // settings above have been made.
                    ChartControlArray[ITabSaved].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, ChartControlArray[ITabSaved].Charts[0]);
                }

                if (objSchedule != null)
                {
                    // Scheduled runs save the finished control as an image, under the name set or
                    // defaulted earlier.
                    new CommonMethosService().SaveImage(ChartControlArray[ITabSaved], DataObject, objSchedule);
                }
                #endregion
            }
            catch (Exception oEx1)
            {
                // Any other exception is only logged. No flags are changed here, and the array is
                // returned as built so far, which may hold a partly drawn chart at ITabSaved.
                new CommonMethosService().TrackAutoChart("SoldeVo->ClsHoursChart->HoursChart()", oEx1.Message.ToString() + "-->" + oEx1.Source.ToString() + Environment.NewLine + oEx1.StackTrace.ToString() + Environment.NewLine + oEx1.ToString(), "0");
                
            }
            // On success, this is the array from RemoveTabItem with the chart drawn at ITabSaved.
            return ChartControlArray;
        }
    }
}
