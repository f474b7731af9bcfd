/*
 * Builds one chart in which each selected item of a single dimension becomes its own line or area
 * series, stacked over the others. The dimension can be features, servers, users, hosts or a group
 * of any of these. The one-argument entry either tags the request for the auto-chart scheduler or
 * calls the two-argument builder. The builder reads filters from the DataObject and asks the
 * service client for each item's time series. It draws the series in list order so that item index
 * 0 forms the base of the stack. For plain stacked charts it also adds every later series into one
 * shared table, and that table feeds a final total series. Along the way it reads registry colour
 * settings and writes flags, per-tab lists and export tables into the DataObject and Global, then
 * returns the control array.
 */
using SoldeVo.localhost;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using DevComponents.DotNetBar;
using Xceed.Chart.Standard;
using Xceed.Chart;
using Xceed.Chart.Utilities;
using System.Drawing;

using Font = System.Drawing.Font;

namespace SoldeVo
{
   /// <summary>
   /// The class has no fields. Every call builds its state in locals and writes its results into
   /// the DataObject it receives, so nothing carries over between calls through the instance.
   /// </summary>
   public class ClsStackMultipleOneMoreInterval
   {
      /// <summary>
      /// The constructor sets the chart library's license key through a static property. Every
      /// instance does this, so the key is in place before any chart control is configured by the
      /// builder below.
      /// </summary>
      public ClsStackMultipleOneMoreInterval()
      {
         Xceed.Chart.Licenser.LicenseKey = "XCEED-CHART-LICENSE-KEY";
      }
      /// <summary>
      /// Callers enter through this overload. The builder treats a null schedule as an interactive
      /// run: message boxes, the slow-chart prompt and tab renaming happen only when the schedule
      /// is null.
      /// </summary>
      public ChartControl[] StackMultipleOneChart(DataObject DataObject)
      {
         // In auto-chart mode, this only records which class to call and returns a single empty
         // slot. The scheduler then calls the two-argument overload.
         if (Global.bAutoChart)
         {
            DataObject.ChartClsToCall = "ClsStackMultipleOneMoreInterval";
            // The returned array has one slot and that slot holds null. The caller gets no built
            // control from this path.
            return new ChartControl[1];
         }
         else
         {
            return StackMultipleOneChart(DataObject, null);
         }
      }

      /// <summary>
      /// Builds one stacked line or area chart with a series per selected item, plus an optional
      /// total line. Returns the 1001-slot control array from RemoveTabItem. On any exception it
      /// logs and returns the array as built so far.
      /// </summary>
      public ChartControl[] StackMultipleOneChart(DataObject DataObject, AutoChartScheduleInfo objSchedule)
      {
         // The four name filters and four group filters all start empty. The Group and
         // FeatureServer branches below fill some of them. Any other tab name leaves all eight
         // empty, so each request then filters on the split item alone.
         string sApp = string.Empty;
         string sServer = string.Empty;
         string sUser = string.Empty;
         string sHost = string.Empty;
         string sAppGroup = string.Empty;
         string sServerGroup = string.Empty;
         string sUserGroup = string.Empty;
         string sHostGroup = string.Empty;
         // sGrpTxt records which dimension is being split, and each loop pass later uses it to
         // choose which request field the current item overwrites. sGrpText is separate: it
         // gathers the quoted display names of items that returned no rows.
         string sGrpTxt = string.Empty;
         string sGrpText = string.Empty;
         // The header text stays empty unless the title-building block below runs to its last
         // statement. It becomes the right-aligned header label of the chart.
         string strHeaderTextRight = string.Empty;

         string sAppDesc = string.Empty;
         string sServerDesc = string.Empty;

         // TimeFrame holds a daily start and end time joined by '-', such as "08:00-18:00". The
         // two parts bound every request and the daily window that the stacked sums walk. The
         // split runs before the try block, so a value with no '-' throws straight to the caller.
         string[] tempArr = DataObject.TimeFrame.Split('-');
         string sGrp = string.Empty;
         string sGrpView = string.Empty;
         string sGrpSub = string.Empty;
         // ReturnFlag means at least one item came back empty, and bDataFoundFlag means at least
         // one series was drawn. Both can be true in the same run, and then a partial chart is
         // shown together with the no-data message.
         bool ReturnFlag = false;
         bool bDataFoundFlag = false;
         // bResampling is decided again for each series from that series' own row count. One large
         // series therefore does not force resampling on the smaller ones.
         bool bResampling = false;

         // This single Random instance is read only by the default colour cases, which handle
         // series past the fixed palette.
         Random r = new Random();
         // arlNames holds the raw values that are sent to the service, and arlNamesDesc holds the
         // matching display names used for legends and the no-data message. Both are read with the
         // same index k, so they must have the same order and at least the same length.
         ArrayList arlNames = new ArrayList();
         ArrayList arlNamesDesc = new ArrayList();
         // For stacked charts, dtChart is the running-total table. It stays empty until the first
         // series that returns rows seeds it, and the total series at the end is drawn from it.
         DataTable dtChart = new DataTable();

         // This first request object carries only the time window. Each loop pass below replaces
         // it with a new object, so its other fields are never sent.
         DataContractFlex objDataContractFlex = new DataContractFlex();
         objDataContractFlex.StartTimeFrame = tempArr[0].ToString();
         objDataContractFlex.EndTimeFrame = tempArr[1].ToString();

         // One service client instance is reused for every item's request, so a split over N items
         // makes N service calls in sequence.
         MyServiceClient objservice = new MyServiceClient();
         // The array has 1001 slots, one for each possible tab position. RemoveTabItem replaces it
         // further down. Every early return instead hands back a fresh array whose slots are all
         // null.
         ChartControl[] oChartcontrol = new ChartControl[1001];

         // The two per-tab lists get one entry appended on each call, so they are created here if
         // the caller has not supplied them.
         if (DataObject.ArlCreatedDateTime == null)
         {
            DataObject.ArlCreatedDateTime = new ArrayList();
         }
         if (DataObject.ICurrentChartType == null)
         {
            DataObject.ICurrentChartType = new ArrayList();
         }
         DataObject.StrInterval = DataObject.StrInterval.Replace("minutes", "").Trim();

         try
         {
            // The FeatureServer tab fills only the feature and server filters and their groups.
            // The user and host filters stay empty for that tab.
            if (DataObject.SelectedTabName == "FeatureServer")
            {
               sApp = DataObject.AppName;
               sServer = DataObject.ServerName;
               sAppGroup = DataObject.FSFeatureGroupList;
               sServerGroup = DataObject.FSServerGroupList;

               sAppDesc = DataObject.AppNameDesc;
               sServerDesc = DataObject.ServerNameDesc;
            }
            else if (DataObject.SelectedTabName == "Group")
            {
               sApp = DataObject.FeatureNameGroup;
               sServer = DataObject.ServerNameGroup;
               sUser = DataObject.UserName;
               sHost = DataObject.HostName;
               sAppGroup = DataObject.AppGroup;
               sServerGroup = DataObject.ServerGroup;
               sUserGroup = DataObject.UserGroup;
               sHostGroup = DataObject.HostGroup;

               sAppDesc = DataObject.FeatureNameDescGroup;
               sServerDesc = DataObject.ServerNameDescGroup;
            }
            // FromDate and ToDate bound every request and the X axis. The daily times from
            // TimeFrame are applied on top of these dates.
            DateTime dtFromDate = DataObject.FromDate;
            DateTime dtToDate = DataObject.ToDate;

            // GroupName is the selection path, for example "Features - Servers - Users". It is
            // sent unchanged with each request and is parsed below to build the header title.
            string strSelection = DataObject.GroupName;
            string strInterval = DataObject.StrInterval;

            // GroupName must contain the split dimension (MultipleInOne). Otherwise
            // one-series-per-item cannot be built, and an empty array of 1001 controls is
            // returned.
            if (!strSelection.Contains(DataObject.MultipleInOne))
            {
               // Interactive runs explain why the chart was refused. Scheduled runs return the
               // empty array without any dialog.
               if (objSchedule == null)
                  MessageBoxEx.Show(DataObject.ObjSender, "Cannot generate the report for this combination.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return new ChartControl[1001];

            }
            else if (DataObject.MultipleInOne == "Features" || DataObject.MultipleInOne == "Feature Groups")
            {
               if (DataObject.MultipleInOne.ToString() == "Features")
               {
                  // Features and servers are the only splits with separate description lists, so
                  // only for those two can a legend name differ from the value sent to the
                  // service.
                  arlNames = DataObject.AppNameList;
                  arlNamesDesc = DataObject.AppNameDescList;
                  sGrpTxt = "Features";
               }
               else
               {
                  // Group, user and host lists serve as their own descriptions, so legend names
                  // equal the raw names.
                  arlNames = DataObject.AppGroupList;
                  arlNamesDesc = DataObject.AppGroupList;
                  sGrpTxt = "Feature Groups";
               }
            }
            else if (DataObject.MultipleInOne == "Servers" || DataObject.MultipleInOne == "Server Groups")
            {
               if (DataObject.MultipleInOne.ToString() == "Servers")
               {
                  arlNames = DataObject.ServerNameList;
                  arlNamesDesc = DataObject.ServerNameDescList;
                  sGrpTxt = "Servers";
               }
               else
               {
                  arlNames = DataObject.ServerGroupList;
                  arlNamesDesc = DataObject.ServerGroupList;
                  sGrpTxt = "Server Groups";
               }
            }
            else if (DataObject.MultipleInOne == "Users" || DataObject.MultipleInOne == "User Groups")
            {
               if (DataObject.MultipleInOne.ToString() == "Users")
               {
                  arlNames = DataObject.ArlUsers;
                  arlNamesDesc = DataObject.ArlUsers;
                  sGrpTxt = "Users";
               }
               else
               {
                  arlNames = DataObject.UserGroupList;
                  arlNamesDesc = DataObject.UserGroupList;
                  sGrpTxt = "User Groups";
               }
            }
            else if (DataObject.MultipleInOne == "Hosts" || DataObject.MultipleInOne == "Host Groups")
            {
               if (DataObject.MultipleInOne.ToString() == "Hosts")
               {
                  arlNames = DataObject.ArlHosts;
                  arlNamesDesc = DataObject.ArlHosts;
                  sGrpTxt = "Hosts";
               }
               else
               {
                  arlNames = DataObject.HostGroupList;
                  arlNamesDesc = DataObject.HostGroupList;
                  sGrpTxt = "Host Groups";
               }
            }

            // These copies first span the whole date range for the day count. Once the header is
            // built, they are reassigned to the first day's time window.
            DateTime dtMinDate = dtFromDate;
            DateTime dtMaxDate = dtToDate;

            TimeSpan objTimeSpan;
            long iDay;
            // Days counts whole days only and ignores leftover hours. A range from one midnight to
            // 23:59 thirty days later gives 30 days, so iDay becomes 31.
            objTimeSpan = dtMaxDate.Subtract(dtMinDate);
            // The span counts days inclusively, so equal from and to dates give 1. It drives the
            // axis step choice below.
            iDay = objTimeSpan.Days + 1;

            // The three return flags are cleared first, so an early No answer to the prompt below
            // leaves only BReturn set.
            DataObject.BFirstChartReturn = false;
            DataObject.BSecondChartReturn = false;
            DataObject.BReturn = false;
            // The slow-chart warning appears only for interactive runs under 10000 points, and
            // only for year presets at 60, 30, 20, 10 or 6-minute intervals.
            if (objSchedule == null)
            {
               if (!DataObject.BMoreThanTenThousand)
               {

                  // dlgResult starts as No and bcheck starts as true. Each interval branch clears
                  // bcheck when the preset is not a year preset. So only a year preset at one of
                  // the listed intervals reaches the Yes/No test.
                  DialogResult dlgResult = DialogResult.No;
                  bool bcheck = true;
                  // The interval text is compared exactly, after the "minutes" word was removed
                  // above. An interval such as "15" or "5" never triggers a prompt, even with a
                  // year preset.
                  if (strInterval == "60")
                  {
                     if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                     {
                        dlgResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 8750 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                     }
                     else
                        bcheck = false;

                  }
                  else if (strInterval == "30")
                  {

                     if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                     {
                        dlgResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because nearly 17,500 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                     }
                     else
                        bcheck = false;


                  }
                  else if (strInterval == "20")
                  {

                     if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                     {
                        dlgResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 26,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                     }
                     else
                        bcheck = false;

                  }
                  else if (strInterval == "10")
                  {
                     if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                     {
                        dlgResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 53,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                     }
                     else
                        bcheck = false;

                  }
                  else if (strInterval == "6")
                  {

                     if (DataObject.StrPresetValue == "This Year" || DataObject.StrPresetValue == "Previous Year")
                     {
                        dlgResult = MessageBoxEx.Show(DataObject.ObjSender, "Chart Generation will take time. Because above 90,000 points are available under this Search filter. Do you want to Continue?", "FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                     }
                     else
                        bcheck = false;

                  }
                  else
                     bcheck = false;
                  // Answering No, or closing the dialog, sets BReturn and returns before any chart
                  // or service call.
                  if (bcheck)
                  {
                     if (dlgResult == DialogResult.Yes)
                     {
                        // A Yes answer only switches to the wait cursor, and the build goes on as
                        // normal.
                        Cursor.Current = Cursors.WaitCursor;
                     }
                     else
                     {
                        // BReturn tells the caller that the user chose not to continue. The
                        // returned array holds no controls.
                        DataObject.BReturn = true;
                        return new ChartControl[1001];
                     }
                  }
               }
            }

            // L is the character index used to cut GroupName into its levels. If GroupName
            // contains no '-', the scan runs past the end and the empty catch below skips the rest
            // of this block. strHeaderTextRight then stays empty and the chart is built with a
            // blank header.
            int L = 0;
            string sresult;

            try
            {
               // Position of the first separator in the selection
               while (strSelection[L] != '-')
               {
                  L++;
               }

               // The first level keeps its trailing space. For "Features - Servers" the '-' is at
               // index 9, so Substring(0, 9) gives "Features ". Only server and feature names are
               // recognised at this level, and any other first level leaves sGrp empty.
               if (strSelection.Substring(0, L) == "Servers ")
               {
                  // A comma in the description means several items were selected, so the plural
                  // label is used.
                  if (sServerDesc.IndexOf(",")==-1)
                  {
                     sGrp = "Server: " + sServerDesc;
                  }
                  else
                  {
                     sGrp = "Servers: " + sServerDesc;
                  }
               }
               else if (strSelection.Substring(0, L) == "Server Groups ")
               {
                  // Group levels take their text from the DataObject's title strings, while single
                  // items use the description strings chosen above.
                  if (DataObject.ServerGroupTitle.IndexOf(",")==-1)
                  {
                     sGrp = "Server Group: " + DataObject.ServerGroupTitle;
                  }
                  else
                  {
                     sGrp = "Server Groups: " + DataObject.ServerGroupTitle;
                  }
               }
               else if (strSelection.Substring(0, L) == "Features ")
               {
                  if (sAppDesc.IndexOf(",")==-1)
                  {
                     sGrp = "Feature: " + sAppDesc;
                  }
                  else
                  {
                     sGrp = "Features: " + sAppDesc ;
                  }
               }
               else if (strSelection.Substring(0, L) == "Feature Groups ")
               {
                  if (DataObject.AppGroupTitle.IndexOf(",")==-1)
                  {
                     sGrp = "Feature Group: " + DataObject.AppGroupTitle;
                  }
                  else
                  {
                     sGrp = "Feature Groups: " + DataObject.AppGroupTitle;
                  }
               }

               // Skipping 2 passes the '-' and the following space, so sresult starts at the next
               // token.
               L = L + 2;


               // For "Features - Servers", L becomes 11 and sresult is "Servers". For a
               // three-level path, sresult is "Servers - Users", which still contains '-' and so
               // goes through the nested branch.
               sresult = strSelection.Substring(L, strSelection.Length - L);

               if (sresult.Contains("-"))
               {
                  L = 0;
                  // The separator search runs again on the remainder. For "Servers - Users" it
                  // stops at index 8, so the second level compares as "Servers " with its trailing
                  // space.
                  while (sresult[L] != '-')
                  {
                     L++;
                  }

                  if (sresult.Substring(0, L) == "Servers ")
                  {
                     if (sServerDesc.IndexOf(",")==-1)
                     {
                        sGrpView = " - Server: " + sServerDesc;
                     }
                     else
                     {
                        sGrpView = " - Servers: " + sServerDesc;
                     }
                  }
                  else if (sresult.Substring(0, L) == "Server Groups ")
                  {
                     if (DataObject.ServerGroupTitle.IndexOf(",")==-1)
                     {
                        sGrpView = " - Server Group: " + DataObject.ServerGroupTitle;
                     }
                     else
                     {
                        sGrpView = " - Server Groups: " + DataObject.ServerGroupTitle;
                     }
                  }
                  else if (sresult.Substring(0, L) == "Features ")
                  {
                     if (sAppDesc.IndexOf(",")==-1)
                     {
                        sGrpView = " - Feature: " + sAppDesc;
                     }
                     else
                     {
                        sGrpView = " - Features: " + sAppDesc ;
                     }
                  }
                  else if (sresult.Substring(0, L) == "Feature Groups ")
                  {
                     if (DataObject.AppGroupTitle.IndexOf(",")==-1)
                     {
                        sGrpView = " - Feature Group: " + DataObject.AppGroupTitle;
                     }
                     else
                     {
                        sGrpView = " - Feature Groups: " + DataObject.AppGroupTitle;
                     }
                  }

                  // sresult keeps its leading "- " here, which is why the sub-level checks compare
                  // against "- Users" and similar.
                  sresult = sresult.Substring(L, sresult.Length - L);

                  // Third-level names are matched only against users, user groups, hosts and host
                  // groups. Any other third level leaves sGrpSub empty.
                  if (sresult == "- Users")
                  {
                     if (DataObject.UserNameTitle.IndexOf(",")==-1)
                     {
                        sGrpSub = " - User: " + DataObject.UserNameTitle;
                     }
                     else
                     {
                        sGrpSub = " - Users: " + DataObject.UserNameTitle;
                     }
                  }
                  else if (sresult == "- User Groups" )
                  {
                     if (DataObject.UserGroupTitle.IndexOf(",")==-1)
                     {
                        sGrpSub = " - User Group: " + DataObject.UserGroupTitle;
                     }
                     else
                     {
                        sGrpSub = " - User Groups: " + DataObject.UserGroupTitle;
                     }
                  }
                  else if (sresult == "- Hosts")
                  {
                     if (DataObject.HostNameTitle.IndexOf(",")==-1)
                     {
                        sGrpSub = " - Host: " + DataObject.HostNameTitle;
                     }
                     else
                     {
                        sGrpSub = " - Hosts: " + DataObject.HostNameTitle;
                     }
                  }
                  else if (sresult == "- Host Groups")
                  {
                     if (DataObject.HostGroupTitle.IndexOf(",")==-1)
                     {
                        sGrpSub = " - Host Group: " + DataObject.HostGroupTitle;
                     }
                     else
                     {
                        sGrpSub = " - Host Groups: " + DataObject.HostGroupTitle;
                     }
                  }

               }
               else if (sresult == "Servers")
               {
                  // With only two levels, sresult has no trailing space, so these branches compare
                  // whole words. Unlike the first level, they also accept users, hosts and their
                  // groups as the second level.
                  if (sServerDesc.IndexOf(",")==-1)
                  {
                     sGrpView = " - Server: " + sServerDesc;
                  }
                  else
                  {
                     sGrpView = " - Servers: " + sServerDesc;
                  }
               }
               else if (sresult == "Server Groups")
               {
                  if (DataObject.ServerGroupTitle.IndexOf(",")==-1)
                  {
                     sGrpView = " - Server Group: " + DataObject.ServerGroupTitle;
                  }
                  else
                  {
                     sGrpView = " - Server Groups: " + DataObject.ServerGroupTitle;
                  }
               }
               else if (sresult == "Features")
               {
                  if (sAppDesc.IndexOf(",")==-1)
                  {
                     sGrpView = " - Feature: " + sAppDesc;
                  }
                  else
                  {
                     sGrpView = " - Features: " + sAppDesc;
                  }
               }
               else if (sresult == "Feature Groups")
               {
                  if (DataObject.AppGroupTitle.IndexOf(",")==-1)
                  {
                     sGrpView = " - Feature Group: " + DataObject.AppGroupTitle;
                  }
                  else
                  {
                     sGrpView = " - Feature Groups: " + DataObject.AppGroupTitle;
                  }
               }
               else if (sresult == "Users")
               {
                  if (DataObject.UserNameTitle.IndexOf(",")==-1)
                  {
                     sGrpView = " - User: " + DataObject.UserNameTitle;
                  }
                  else
                  {
                     sGrpView = " - Users: " + DataObject.UserNameTitle;
                  }
               }
               else if (sresult == "User Groups")
               {
                  if (DataObject.UserGroupTitle.IndexOf(",")==-1)
                  {
                     sGrpView = " - User Group: " + DataObject.UserGroupTitle;
                  }
                  else
                  {
                     sGrpView = " - User Groups: " + DataObject.UserGroupTitle;
                  }
               }
               else if (sresult == "Hosts")
               {
                  if (DataObject.HostNameTitle.IndexOf(",")==-1)
                  {
                     sGrpView = " - Host: " + DataObject.HostNameTitle;
                  }
                  else
                  {
                     sGrpView = " - Hosts: " + DataObject.HostNameTitle;
                  }
               }
               else if (sresult == "Host Groups")
               {
                  if (DataObject.HostGroupTitle.IndexOf(",")==-1)
                  {
                     sGrpView = " - Host Group: " + DataObject.HostGroupTitle;
                  }
                  else
                  {
                     sGrpView = " - Host Groups: " + DataObject.HostGroupTitle;
                  }
               }

               // Both header dates use the current culture's short date format. The daily times
               // show separately through TimeFrame.
               string sFromDt;
               string sToDt;

               sFromDt = dtFromDate.ToShortDateString();
               if (DataObject.BFromToChecked || DataObject.StrPresetValue == "Last 30 days" || DataObject.StrPresetValue == "Last 7 days" || DataObject.StrPresetValue == "Last 24 hours" || DataObject.StrPresetValue == "Last 14 days" || DataObject.StrPresetValue == "Last 21 days"
                  || DataObject.StrPresetValue == "Last 2 month" || DataObject.StrPresetValue == "Last 3 month" || DataObject.StrPresetValue == "Last 4 month" || DataObject.StrPresetValue == "Last 5 month" || DataObject.StrPresetValue == "Last 6 month" || DataObject.StrPresetValue == "Last 12 month")
               {
                  sToDt = dtToDate.ToShortDateString();
               }
               else
               {
                  sToDt = dtToDate.ToShortDateString();
               }
               // "<Unassigned>" loses its brackets so it is not HTML-escaped into visible entities
               // in the header.
               if (sGrp.Contains("<Unassigned>"))
               {
                  // Each of the three parts is checked on its own, so a placeholder can be
                  // replaced in any level of the title.
                  sGrp = sGrp.Replace("<Unassigned>", "Unassigned");
               }
               if (sGrpView.Contains("<Unassigned>"))
               {
                  sGrpView = sGrpView.Replace("<Unassigned>", "Unassigned");
               }
               if (sGrpSub.Contains("<Unassigned>"))
               {
                  sGrpSub = sGrpSub.Replace("<Unassigned>", "Unassigned");
               }

               // The finished text has the shape "Used licenses - Feature: a - Server: b;"
               // followed by the break tag, "Date range: from to to; Time Frame: 08:00-18:00". The
               // break tag is the only markup the label keeps after the escaping below.
               strHeaderTextRight = "Used licenses - " + sGrp + sGrpView + sGrpSub + ";<br/>" + "Date range: " + sFromDt + " to " + sToDt + "; Time Frame: " + DataObject.TimeFrame;
            }
            catch
            {
            }


            // The X axis minimum starts at the first day at the window's start time. The maximum
            // used below is dtToDate, not this window end.
            dtMinDate = Convert.ToDateTime((dtFromDate.ToShortDateString() + " " + tempArr[0].ToString()));
            // For example, with TimeFrame "08:00-18:00", dtMinDate becomes the first day at 08:00
            // and dtMaxDate the first day at 18:00. Both are built by parsing text, so they follow
            // the current culture's date parsing.
            dtMaxDate = Convert.ToDateTime((dtFromDate.ToShortDateString() + " " + tempArr[1].ToString()));

            // When new tabs are enabled, the chart goes into slot ITab-1. Otherwise it goes into
            // slot 0. intCntr1 keeps this start for the final settings loop.
            int intCntr = 0;
            if (DataObject.BNewChartinNewtabChecked)
            {
               intCntr = DataObject.ITab;
               // ITab is treated as 1-based, so tab 3 maps to slot 2. Without new tabs, everything
               // goes into slot 0.
               intCntr--;

            }
            int intCntr1 = intCntr;

            // RemoveTabItem returns the array that the rest of the method fills and returns. The
            // code uses oChartcontrol[intCntr] straight after this call, so that slot must hold a
            // control by then.
            oChartcontrol = new CommonMethosService().RemoveTabItem(oChartcontrol, DataObject);

            // In auto-chart mode the schedule must not be null, because its ImageName is read
            // here. Auto-charts only name the output image, while interactive runs rename the tab
            // instead.
            if (Global.bAutoChart)
            {
               // Auto-charts without an image name get a default built from the split dimension.
               if (objSchedule.ImageName.Trim().Equals(string.Empty))
               {
                  // For example, a split by Servers gives "MultiServersInOne". The same pattern
                  // also names the tab and the export table below.
                  objSchedule.ImageName = "Multi" + DataObject.MultipleInOne + "InOne";
               }
            }
            else
            {
               if (objSchedule == null && DataObject.tabControl != null)
               {
                  // The tab is renamed only when a tab control exists, so callers without tabs can
                  // still build the chart.
                  DataObject.tabControl.Tabs[intCntr].Text = "Multi" + DataObject.MultipleInOne + "InOne";

               }
            }
            // Clear removes the series and labels left from any previous render in this slot.
            oChartcontrol[intCntr].Clear();

            // GDI+ rendering is chosen for this control before any label or series is added to it.
            oChartcontrol[intCntr].Settings.RenderDevice = RenderDevice.GDIPlus;
            // cl stays in scope until the end because its colour is replaced from the registry
            // after the series are drawn.
            ChartLabel cl = new ChartLabel();
            // Spaces before separators are tidied first. Then the text is XML-escaped for the
            // header's advanced text rendering, and the intended "<br/>" line break is restored
            // afterwards.
            strHeaderTextRight = strHeaderTextRight.Replace(" ,", ",").Replace(" ;", ";").Replace(";;", ";").Replace(";<", "<");
            // The ampersand is replaced first. If it were replaced later, the ampersands of the
            // entities made by the other replacements would be escaped a second time.
            strHeaderTextRight = strHeaderTextRight.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
            // Escaping turns the break tag into its entity form, and this replace turns only that
            // exact form back. Any other angle bracket that comes from a name stays escaped.
            // Because the earlier ";<" tidy removed the semicolon before the tag, the first header
            // line does not end with a semicolon.
            strHeaderTextRight = strHeaderTextRight.Replace("&lt;br/&gt;", "<br/>");
            cl = oChartcontrol[intCntr].Labels.AddHeader(strHeaderTextRight);
            cl.TextProps.HorzAlign = HorzAlign.Right;
            cl.TextProps.VertAlign = VertAlign.Top;
            cl.TextProps.Backplane.Visible = false;
            cl.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Advanced_Text_Rendering;

            // This is the default header colour. It is replaced from the registry later, but only
            // when at least one series has data.
            cl.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
            // Long headers wrap onto two lines, so a smaller vertical margin leaves room for them.
            if (strHeaderTextRight.Length > 120)
            {
               cl.HorizontalMargin = 10;
               cl.VerticalMargin = 1;
            }
            else
            {
               cl.HorizontalMargin = 10;
               cl.VerticalMargin = 3;
            }


            oChartcontrol[intCntr].Charts[0].MarginMode = Xceed.Chart.GraphicsCore.MarginMode.ChartLeftTopRightBottom;
            oChartcontrol[intCntr].Charts[0].Margins = new RectangleF(15, 12, 70, 70);
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.DepthZ).Visible = false;


            // Grid line colours and patterns come directly from the DataObject's chart settings,
            // set separately for each axis.
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).MajorGridLine.Color = DataObject.strYAxisColor;
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).MajorGridLine.Color = DataObject.strXAxisColor;

            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).MajorGridLine.Pattern = DataObject.strYAxisPattern;
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).MajorGridLine.Pattern = DataObject.strXAxisPattern;

            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).SetMajorShowAtWall(ChartWallType.Left, true);
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).ScaleMode = Xceed.Chart.Core.AxisScaleMode.EvenStepInside;
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).OuterTickLength = 1.5f;
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).MinorTickLength = 1f;
            ((Xceed.Chart.Core.AxisScale)oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale).MinorTickCount = 1;
            ((Xceed.Chart.Core.AxisScale)oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale).MinorTickCount = 1;

            ((Xceed.Chart.Core.AxisScaleValue)oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale).AutoMin = false;
            ((Xceed.Chart.Core.AxisScaleValue)oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale).AutoMax = false;
            ((Xceed.Chart.Core.AxisScaleValue)oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale).Min = dtMinDate.ToOADate();
            ((Xceed.Chart.Core.AxisScaleValue)oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale).Max = dtToDate.ToOADate();


            // In custom tick mode, the CustomStep values set on this axis decide the tick spacing.
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.MajorTickMode = Xceed.Chart.Core.MajorTickModeDateTime.Custom;
            // Parsing a TimeSpan's own ToString gives back the same span, so each step is exactly
            // the TimeSpan constructed. This 4-day-4-hour value is only a starting value for the
            // day-count branches below.
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(4, 4, 0, 0).ToString());

            ((Xceed.Chart.Core.AxisScaleValue)oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale).RoundToTickMax = false;
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).ValueFormatting.Format = ValueFormat.DateTimeCustom;

            // The axis labels follow the current thread culture's short date and short time
            // patterns. The month and year intervals override the date format further down.
            CultureInfo cul = System.Threading.Thread.CurrentThread.CurrentCulture;

            string dateFormat = cul.DateTimeFormat.ShortDatePattern;
            string timeFormat = cul.DateTimeFormat.ShortTimePattern;

            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).ValueFormatting.CustomFormat = dateFormat;



            // The background and the three walls start as white-to-white gradients. The registry
            // values below change only their begin and end colours, not the gradient style.
            oChartcontrol[intCntr].Background.FillEffect.SetGradient(GradientStyle.Cylindrical, GradientVariant.Variant2, Color.White, Color.White);
            oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Left).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant0, Color.White, Color.White);
            oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Right).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant0, Color.White, Color.White);
            oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Floor).FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant0, Color.White, Color.White);

            // The four keys are read from the current user's client settings. OpenSubKey returns
            // null when a key is missing, and the checks below treat that as white.
            RegistryKey regChartBGBeginKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGBegin");
            RegistryKey regChartBGEndKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartBGEnd");
            RegistryKey regChartSURBeginKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsBegin");
            RegistryKey regChartSUREndKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\RSettingsChartSurroundingsEnd");



            // A registry colour of 0, or a missing key, falls back to white. This means a stored
            // transparent black (ARGB 0) cannot be chosen.
            if (regChartBGBeginKey != null)
            {
               // Convert.ToInt32 turns a missing value, which comes back as null, into 0. So an
               // empty value inside an existing key also falls back to white.
               int ichartBegin = Convert.ToInt32(regChartBGBeginKey.GetValue("iChartBegin"));
               if (ichartBegin != 0)
               {
                  // Color.FromArgb(int) reads the stored integer as packed alpha, red, green and
                  // blue bytes. The same begin colour goes on all three walls.
                  Color backbegin = Color.FromArgb(ichartBegin);
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Left).FillEffect.BeginColor = backbegin;
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Right).FillEffect.BeginColor = backbegin;
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Floor).FillEffect.BeginColor = backbegin;
               }
               else
               {
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
               }
            }
            else
            {
               oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Left).FillEffect.BeginColor = Color.White;
               oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Right).FillEffect.BeginColor = Color.White;
               oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Floor).FillEffect.BeginColor = Color.White;
            }

            if (regChartBGEndKey != null)
            {
               int ichartEnd = Convert.ToInt32(regChartBGEndKey.GetValue("iChartEnd"));
               if (ichartEnd != 0)
               {
                  // The end colour is applied the same way, so the walls can show a two-colour
                  // gradient when both values are stored.
                  Color backEnd = Color.FromArgb(ichartEnd);
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Left).FillEffect.EndColor = backEnd;
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Right).FillEffect.EndColor = backEnd;
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Floor).FillEffect.EndColor = backEnd;
               }
               else
               {
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
                  oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;
               }

            }
            else
            {
               oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Left).FillEffect.EndColor = Color.White;
               oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Right).FillEffect.EndColor = Color.White;
               oChartcontrol[intCntr].Charts[0].Wall(ChartWallType.Floor).FillEffect.EndColor = Color.White;

            }

            if (regChartSURBeginKey != null)
            {
               // The surrounding colours apply to the control background rather than the walls.
               // They use their own begin and end keys, with the same zero-means-white rule.
               int ichartSURBegin = Convert.ToInt32(regChartSURBeginKey.GetValue("iChartSurrBegin"));
               if (ichartSURBegin != 0)
               {
                  Color SurBegin = Color.FromArgb(ichartSURBegin);
                  oChartcontrol[intCntr].Background.FillEffect.BeginColor = SurBegin;
               }
               else
               {
                  oChartcontrol[intCntr].Background.FillEffect.BeginColor = Color.White;
               }

            }
            else
            {
               oChartcontrol[intCntr].Background.FillEffect.BeginColor = Color.White;
            }
            if (regChartSUREndKey != null)
            {
               int ichartSUREnd = Convert.ToInt32(regChartSUREndKey.GetValue("iChartSurrEnd"));
               if (ichartSUREnd != 0)
               {
                  Color SurEnd = Color.FromArgb(ichartSUREnd);
                  oChartcontrol[intCntr].Background.FillEffect.EndColor = SurEnd;
               }
               else
               {
                  oChartcontrol[intCntr].Background.FillEffect.EndColor = Color.White;
               }
            }
            else
            {
               oChartcontrol[intCntr].Background.FillEffect.EndColor = Color.White;
            }


            // One-day steps apply only up to 32 days. Longer day ranges fall through to the
            // span-based steps below.
            if (DataObject.BOneDayInterval && iDay <= 32)
            {
               // For example, a 20-day range with one-day intervals gets daily ticks instead of
               // the 3-day ticks the span table would give.
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
            }
            else if (DataObject.StrInterval == "1 week" && iDay <= 180)
            {
               // Weekly ticks need a range of at most 180 days. Longer weekly ranges fall to the
               // span table and get 30- or 31-day steps.
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(7, 0, 0, 0).ToString());
            }
            else if (DataObject.StrInterval == "1 month")
            {
               // Monthly labels show "MMM-yyyy" and yearly labels "yyyy". The 30- and 365-day
               // steps are approximations, so ticks drift from calendar boundaries.
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).ValueFormatting.CustomFormat = "MMM-yyyy";
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
            }
            else if (DataObject.StrInterval == "1 year")
            {
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).ValueFormatting.CustomFormat = "yyyy";
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(365, 0, 0, 0).ToString());
            }
            else if (iDay > 300)
            {
               // The span table runs from long ranges down to short ones. A 365-day range gets
               // 31-day steps, 200 days get 30, 120 days get 15, 60 days get 10 and 40 days get 5.
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(31, 0, 0, 0).ToString());
            }

            else if (iDay <= 300 && iDay >= 150)
            {
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(30, 0, 0, 0).ToString());
            }

            else if (iDay >= 100 && iDay < 150)
            {
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(15, 0, 0, 0).ToString());
            }

            else if (iDay < 100 && iDay >= 50)
            {
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(10, 0, 0, 0).ToString());
            }

            else if (iDay < 50 && iDay > 31)
            {
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(5, 0, 0, 0).ToString());
            }
            else if (iDay <= 31 && iDay > 15)
            {
               // Continuing the table, 20 days get 3-day steps, 10 days get 2-day steps and 5 days
               // get daily steps.
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(3, 0, 0, 0).ToString());
            }

            else if (iDay <= 15 && iDay >= 9)
            {
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0, 0).ToString());
            }

            else if (iDay < 9 && iDay > 2)
            {
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(1, 0, 0, 0).ToString());
            }
            else if (iDay <= 2)
            {
               // Ranges of one or two days switch the labels to the culture's short time pattern
               // and place a tick every 2 hours, so a single day shows 12 ticks.
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).ValueFormatting.CustomFormat = timeFormat;
               oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.CustomStep = TimeSpan.Parse(new TimeSpan(2, 0, 0).ToString());
            }

            // X labels are rotated 45 degrees with no staggering, so dense date labels stay on one
            // row.
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).StaggerTexts = false;
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Text.Orientation = 45;
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Text.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Text.Font = new Font("Arial", 10);
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Advanced_Text_Rendering;

            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).Text.Font = new Font("Arial", 10);
            oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).Text.TextType = Xceed.Chart.GraphicsCore.TextType.Advanced_Text_Rendering;



            // cl5 is the X axis title. It is placed by margins near the bottom left and added to
            // the chart straight away.
            ChartLabel cl5 = new ChartLabel();
            cl5.Text = "Date Time";
            cl5.HorizontalMargin = 50;
            cl5.VerticalMargin = 97;
            cl5.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
            cl5.TextProps.VertAlign = VertAlign.Bottom;
            cl5.TextProps.Backplane.Visible = false;
            cl5.TextProps.Font = new Font("Arial", 10);
            cl5.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Advanced_Text_Rendering;
            oChartcontrol[intCntr].Labels.Add(cl5);

            // cl6 is the rotated Y axis title and its text depends on the chart type. For any type
            // other than 2 or 3 its text is left unset.
            ChartLabel cl6 = new ChartLabel();
            if (DataObject.IChaartTypeSelected == 2)
            {
               cl6.Text = "No of Licenses (stacked)";
            }
            else if (DataObject.IChaartTypeSelected == 3)
            {
               cl6.Text = "No of Licenses (stacked percent)";
            }
            cl6.HorizontalMargin = 10;
            cl6.VerticalMargin = 50;
            cl6.TextProps.Orientation = 90;
            cl6.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Left;
            cl6.TextProps.VertAlign = VertAlign.Top;
            cl6.TextProps.Backplane.Visible = false;
            cl6.TextProps.Font = new Font("Arial", 10);
            cl6.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Advanced_Text_Rendering;
            oChartcontrol[intCntr].Labels.Add(cl6);

            ChartLabel cl7 = new ChartLabel();
            // cl7 is the creation stamp. It shows the local time of this call in the current
            // culture's default format.
            cl7.Text = "Created On: " + DateTime.Now.ToString();
            cl7.HorizontalMargin = 10;
            cl7.VerticalMargin = 100;
            cl7.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Right;
            cl7.TextProps.VertAlign = VertAlign.Center;
            cl7.TextProps.FillEffect.Color = Color.Black;
            cl7.TextProps.Backplane.Visible = false;
            cl7.TextProps.Font = new Font("Arial", 10);
            cl7.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Advanced_Text_Rendering;


            if (DataObject.BShowDateTime)
            {
               oChartcontrol[intCntr].Labels.Add(cl7);
               // strCreatedDateTimeInMove records per tab whether the creation stamp is shown. cl7
               // is stored regardless, so it can be toggled later.
               DataObject.strCreatedDateTimeInMove[intCntr] = "true";
            }
            else
            {
               DataObject.strCreatedDateTimeInMove[intCntr] = null;
            }

            // cl7 and the selected chart type are each appended once per call, so these two lists
            // grow in step.
            DataObject.ArlCreatedDateTime.Add(cl7);
            DataObject.ICurrentChartType.Add(DataObject.IChaartTypeSelected);


            // Both arrays are sized to the item count, and only the one matching the fill setting
            // is filled. Items that are skipped or return no data leave null entries.
            LineSeries[] objLineSeries = new LineSeries[arlNames.Count];
            AreaSeries[] objAreaSeries = new AreaSeries[arlNames.Count];

            // Both datasets start empty. After each service call, both variables point to the same
            // returned dataset.
            DataSet dsoutput = new DataSet();
            DataSet tmpDs = new DataSet();


            // A fresh export table replaces any earlier one for this slot, and the rows of each
            // drawn series are merged into it below.
            Global.dtExportData[intCntr] = new DataTable();
            Global.dtExportData[intCntr].TableName = "Multi" + DataObject.MultipleInOne + "InOne";

            // BFillEffectChecked chooses area series over line series. The two branches repeat the
            // same request and stacking steps, but only the line branch matches rows to expected
            // slots and fills gaps.
            if (!DataObject.BFillEffectChecked)
            {
               // Items are processed in list order, and k also decides the colour and whether a
               // series is the stack base.
               for (int k = 0; k < arlNames.Count; k++)
               {
                  // The datasets are cleared at the start of each pass so a skipped item cannot
                  // reuse the previous item's rows.
                  dsoutput.Tables.Clear();
                  tmpDs.Tables.Clear();
                  // Every pass rebuilds the request from the fixed filters, so the split value
                  // from the previous item does not leak into this one.
                  objDataContractFlex = new DataContractFlex();
                  objDataContractFlex.StartTimeFrame = tempArr[0].ToString();
                  objDataContractFlex.EndTimeFrame = tempArr[1].ToString();
                  objDataContractFlex.AppName = sApp;
                  objDataContractFlex.ServerName = sServer;
                  objDataContractFlex.UserName = sUser;
                  objDataContractFlex.HostName = sHost;
                  objDataContractFlex.AppGroup = sAppGroup;
                  objDataContractFlex.ServerGroup = sServerGroup;
                  objDataContractFlex.UserGroup = sUserGroup;
                  objDataContractFlex.HostGroup = sHostGroup;
                  objDataContractFlex.GroupName = strSelection;
                  objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                  objDataContractFlex.MinDate = dtFromDate;
                  objDataContractFlex.MaxDate = dtToDate;
                  objDataContractFlex.Interval = DataObject.StrInterval;

                  objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                  objDataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;

                  // Only the filter for the dimension being split is overwritten per item. The
                  // other filters keep the tab's fixed selection, reset above on each pass.
                  if (sGrpTxt == "Features")
                  {
                     objDataContractFlex.AppName = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Feature Groups")
                  {
                     objDataContractFlex.AppGroup = arlNames[k].ToString();

                  }
                  else if (sGrpTxt == "Servers")
                  {
                     objDataContractFlex.ServerName = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Server Groups")
                  {
                     objDataContractFlex.ServerGroup = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Users")
                  {
                     objDataContractFlex.UserName = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "User Groups")
                  {
                     objDataContractFlex.UserGroup = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Hosts")
                  {
                     objDataContractFlex.HostName = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Host Groups")
                  {
                     objDataContractFlex.HostGroup = arlNames[k].ToString();
                  }
                  // The service is called only when at least one filter is non-empty. An item
                  // whose name is empty, with no fixed filters set, is skipped silently.
                  if (objDataContractFlex.AppName != string.Empty || objDataContractFlex.ServerName != string.Empty || objDataContractFlex.UserName != string.Empty || objDataContractFlex.HostName != string.Empty || objDataContractFlex.AppGroup != string.Empty || objDataContractFlex.ServerGroup != string.Empty || objDataContractFlex.UserGroup != string.Empty || objDataContractFlex.HostGroup != string.Empty)
                  {
                     // The service returns a dataset whose first table is read below by column
                     // name. It needs dtDateTime and UsedLic, and also MaxLic on FeatureServer
                     // tabs.
                     tmpDs = objservice.GetDataForContinuousChart(objDataContractFlex);
                     dsoutput = tmpDs;
                     // A null or empty result, or one with no rows, adds the item's description to
                     // the "no data" message instead of drawing a series.
                     if (tmpDs == null || tmpDs.Tables[0].Rows.Count <= 0 || dsoutput.Tables.Count == 0 || dsoutput.Tables[0].Rows.Count <= 0)
                     {
                        ReturnFlag = true;

                        if (sGrpText.ToString() == string.Empty)
                        {
                           // For example, items a and b without data give "'a',  'b'", with two
                           // spaces after each comma, in the order they were requested.
                           sGrpText = "'" + arlNamesDesc[k].ToString() + "'";
                        }
                        else
                        {
                           sGrpText = sGrpText + ",  '" + arlNamesDesc[k].ToString() + "'";
                        }
                     }
                     else
                     {


                        if (DataObject.IChaartTypeSelected == 2)
                        {
                           // For stacked charts, dtChart collects one row per slot and serves as
                           // the data source for the "Total Issued Licenses" line. The first
                           // series with data seeds it.
                           if (k == 0 || dtChart.Rows.Count == 0)
                           {
                              // This keeps a reference to the returned table, not a copy, so later
                              // sums are written into this series' own rows. Clearing the dataset
                              // on the next pass removes the table from the dataset's collection
                              // but does not empty it, so dtChart keeps its rows.
                              dtChart = dsoutput.Tables[0];
                           }
                           else
                           {
                              // The window cursors restart at the first day for every added
                              // series, because the previous series left them past ToDate.
                              dtMinDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + tempArr[0].ToString());
                              dtMaxDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + tempArr[1].ToString());

                              // This loop walks each day in the range and, within that day, each
                              // slot of the daily time window. The two cursors move forward one
                              // day per pass, so only times inside the window are summed.
                              while (dtMinDate < dtToDate)
                              {
                                 // Each view is its table's DefaultView. Setting RowFilter on it
                                 // changes that table's shared default view, and the filter stays
                                 // on the view after the loop ends.
                                 DataTable dtresult = new DataTable();
                                 DataTable dt1 = new DataTable();
                                 System.Data.DataView dv = new DataView();
                                 dv = dtChart.DefaultView;
                                 System.Data.DataView dv1 = new DataView();
                                 dv1 = dsoutput.Tables[0].DefaultView;

                                 // For example, with "08:00-18:00" and a 60-minute interval, each
                                 // day is checked at 08:00, 09:00 and so on up to 18:00. That is
                                 // eleven slots, because the inner test includes the window end.
                                 DateTime dtCurrent = dtMinDate;
                                 string sFromDate = dtCurrent.ToString("yyyy-MM-dd HH:mm:ss");
                                 string sToDate = string.Empty;
                                 // A slot ends one interval after it starts. Day, week, month and
                                 // year intervals are checked before the minute case, which parses
                                 // the interval text as a number.
                                 if (DataObject.BOneDayInterval)
                                 {
                                    sToDate = dtCurrent.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                 {
                                    sToDate = dtCurrent.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                 {
                                    sToDate = dtCurrent.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                 {
                                    sToDate = dtCurrent.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                 {
                                    sToDate = dtCurrent.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else
                                 {
                                    sToDate = dtCurrent.AddMinutes(Convert.ToDouble(strInterval)).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 // The slot bounds are formatted "yyyy-MM-dd HH:mm:ss" so the
                                 // RowFilter string comparison on dtDateTime is culture-neutral.
                                 while (dtCurrent <= dtMaxDate)
                                 {
                                    dv.RowFilter = "dtDateTime >= '" + sFromDate + "' and dtDateTime <'" + sToDate + " '";
                                    dtresult = dv.ToTable();

                                    dv1.RowFilter = "dtDateTime >= '" + sFromDate + "' and dtDateTime <'" + sToDate + " '";
                                    dt1 = dv1.ToTable();
                                    // A slot is summed only when both the running total and this
                                    // series have a row in it. Slots present in just one of them
                                    // keep the running total unchanged.
                                    if (dtresult.Rows.Count > 0 && dt1.Rows.Count > 0)
                                    {
                                       // Group tabs sum UsedLic, and FeatureServer tabs sum
                                       // MaxLic. Only the first row of each filtered slot is used.
                                       if (DataObject.SelectedTabName == "Group")
                                       {
                                          int count = 0;
                                          // For example, a dtChart value of 5 at 09:00 plus 3 from
                                          // this series at 09:00 makes that row 8, and a third
                                          // series with 2 there raises it to 10. A cell that does
                                          // not parse as a number throws here, and the outer catch
                                          // returns the array built so far.
                                          count = Convert.ToInt32(dtresult.Rows[0]["UsedLic"].ToString());
                                          count = count + Convert.ToInt32(dt1.Rows[0]["UsedLic"].ToString());
                                          foreach (DataRow dr in dtChart.Rows)
                                          {
                                             // The total is written back onto the dtChart row
                                             // whose timestamp equals the slot start exactly. A
                                             // row that is inside the slot but not at its start is
                                             // not updated.
                                             if (Convert.ToDateTime(sFromDate) == Convert.ToDateTime(dr["dtDateTime"]))
                                             {
                                                dr["UsedLic"] = count;
                                                // AcceptChanges commits the edit in place so the
                                                // next pass's DefaultView filter sees the updated
                                                // value.
                                                dr.AcceptChanges();
                                                dtChart.AcceptChanges();
                                                break;
                                             }
                                          }
                                       }

                                       else if (DataObject.SelectedTabName == "FeatureServer")
                                       {

                                          // FeatureServer sums use long values, while Group sums
                                          // use int.
                                          long Licensecount = 0;
                                          Licensecount = Convert.ToInt64(dtresult.Rows[0]["MaxLic"].ToString());
                                          Licensecount = Licensecount + Convert.ToInt64(dt1.Rows[0]["MaxLic"].ToString());
                                          foreach (DataRow dr in dtChart.Rows)
                                          {
                                             if (Convert.ToDateTime(sFromDate) == Convert.ToDateTime(dr["dtDateTime"]))
                                             {
                                                dr["MaxLic"] = Licensecount;
                                                dr.AcceptChanges();
                                                dtChart.AcceptChanges();
                                                break;
                                             }
                                          }
                                       }


                                    }

                                    // The cursor advances by the same interval rules as the slot
                                    // end, so each slot starts where the last one ended.
                                    if (DataObject.BOneDayInterval)
                                    {
                                       dtCurrent = dtCurrent.AddDays(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                    {
                                       dtCurrent = dtCurrent.AddDays(7);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                    {
                                       dtCurrent = dtCurrent.AddMonths(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                    {
                                       dtCurrent = dtCurrent.AddYears(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                    {
                                       dtCurrent = dtCurrent.AddDays(1);
                                    }
                                    else
                                    {
                                       dtCurrent = dtCurrent.AddMinutes(Convert.ToDouble(strInterval));
                                    }
                                    sFromDate = dtCurrent.ToString("yyyy-MM-dd HH:mm:ss");

                                    if (DataObject.BOneDayInterval)
                                    {
                                       sToDate = dtCurrent.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                    {
                                       sToDate = dtCurrent.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                    {
                                       sToDate = dtCurrent.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                    {
                                       sToDate = dtCurrent.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                    {
                                       sToDate = dtCurrent.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                    {
                                       sToDate = dtCurrent.AddMinutes(Convert.ToDouble(strInterval)).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                 }
                                 // The window bounds advance by whole days, so on each pass the
                                 // time part from TimeFrame ("HH:mm-HH:mm" split on '-') stays
                                 // fixed.
                                 dtMinDate = dtMinDate.AddDays(1);
                                 // Example: when ToDate is the midnight that starts the third day
                                 // and the window begins at 08:00, days one and two are walked.
                                 // Day three is not, because its 08:00 start is not before ToDate.
                                 dtMaxDate = dtMaxDate.AddDays(1);
                              }
                           }
                        }

                        // Export rows from every series are merged into one table per tab. Merge
                        // matches rows by primary key if one exists, otherwise it appends them.
                        Global.dtExportData[intCntr].Merge(dsoutput.Tables[0]);



                        // Unless charts go to new tabs, drill-down info holds only the current
                        // chart. The insert at intCntr relies on the list having at least intCntr
                        // entries.
                        if (!DataObject.BNewChartinNewtabChecked)
                        {
                           DataObject.DrillDownInfoList.Clear();
                        }
                        // A new objDataContractFlex is made on every pass, so each inserted
                        // entry keeps its own series' filters.
                        DataObject.DrillDownInfoList.Insert(intCntr, objDataContractFlex);


                        // This flag is set once any item has rows. It controls legend styling, the
                        // success flag and image saving further down.
                        bDataFoundFlag = true;

                        long maxiss = 0;
                        // If Compute fails, for example because the column is missing or the value
                        // is DBNull, maxiss stays 0 and the step falls back to 1.
                        try
                        {
                           if (DataObject.SelectedTabName == "Group")
                           {
                              // The peak is taken over this series alone. For stacked charts the Y
                              // step is worked out again from the totals at the end.
                              maxiss = Convert.ToInt64(dsoutput.Tables[0].Compute("max(UsedLic)", string.Empty));
                           }
                           else if (DataObject.SelectedTabName == "FeatureServer")
                           {
                              maxiss = Convert.ToInt64(dsoutput.Tables[0].Compute("max(MaxLic)", string.Empty));
                           }

                        }
                        catch (Exception ex)
                        {
                            CGlobalLogging.Error("Error14", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        }
                        // The Y step is one tenth of the axis maximum when the peak is 10 or more,
                        // otherwise 1. For example, a maximum of 250 gives a step of 25.
                        if (maxiss >= 10)
                        {
                           // This reads the axis Max as it stands at this moment, before this
                           // series' values are added.
                           oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale.CustomStep = Math.Round(((Xceed.Chart.Core.AxisScaleValue)(oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale)).Max / 10);
                        }
                        else
                        {
                           oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale.CustomStep = 1;
                        }

                        // Series are added in item order, and items without data are skipped. So
                        // the chart's series indexes can differ from k when an earlier item
                        // returned nothing.
                        objLineSeries[k] = (Xceed.Chart.Core.LineSeries)oChartcontrol[intCntr].Charts[0].Series.Add(SeriesType.Line);
                        objLineSeries[k].DataLabels.Mode = DataLabelsMode.None;
                        // The legend shows each series' Name, which is set from arlNamesDesc after
                        // the points are added.
                        objLineSeries[k].Legend.Mode = SeriesLegendMode.SeriesName;

                        objLineSeries[k].InflateMargins = false;
                        if (DataObject.BColorOn)
                        {
                           // Indices 0 to 31 get fixed colours, and beyond that the colours are
                           // random, so charts with more than 32 series vary between runs. Cases 2
                           // and 13 both use Tomato.
                           switch (k)
                           {
                              // The fixed palette depends only on k, so an item keeps its colour
                              // only while its position in the list stays the same.
                              case 0:
                                 objLineSeries[k].LineBorder.Color = Color.YellowGreen;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.YellowGreen);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                 break;
                              case 1:
                                 objLineSeries[k].LineBorder.Color = Color.Violet;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Violet);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                 break;
                              case 2:
                                 objLineSeries[k].LineBorder.Color = Color.Tomato;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Tomato);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                 break;
                              case 3:
                                 objLineSeries[k].LineBorder.Color = Color.Teal;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Teal);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                 break;
                              case 4:
                                 objLineSeries[k].LineBorder.Color = Color.SteelBlue;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.SteelBlue);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                 break;
                              case 5:
                                 objLineSeries[k].LineBorder.Color = Color.SpringGreen;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.SpringGreen);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                 break;
                              case 6:
                                 objLineSeries[k].LineBorder.Color = Color.SlateGray;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.SlateGray);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                 break;
                              case 7:
                                 objLineSeries[k].LineBorder.Color = Color.Sienna;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Sienna);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                 break;
                              case 8:
                                 objLineSeries[k].LineBorder.Color = Color.SandyBrown;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.SandyBrown);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                 break;
                              case 9:
                                 objLineSeries[k].LineBorder.Color = Color.Purple;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Purple);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                 break;
                              case 10:
                                 objLineSeries[k].LineBorder.Color = Color.Plum;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Plum);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                 break;
                              case 11:
                                 objLineSeries[k].LineBorder.Color = Color.Pink;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Pink);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                 break;
                              case 12:
                                 objLineSeries[k].LineBorder.Color = Color.PeachPuff;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.PeachPuff);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                 break;
                              case 13:
                                 objLineSeries[k].LineBorder.Color = Color.Tomato;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Tomato);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                 break;
                              case 14:
                                 objLineSeries[k].LineBorder.Color = Color.PaleTurquoise;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.PaleTurquoise);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                 break;
                              case 15:
                                 objLineSeries[k].LineBorder.Color = Color.PaleGoldenrod;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                 break;
                              case 16:
                                 objLineSeries[k].LineBorder.Color = Color.OrangeRed;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.OrangeRed);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                 break;
                              case 17:
                                 objLineSeries[k].LineBorder.Color = Color.Orange;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Orange);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                 break;
                              case 18:
                                 objLineSeries[k].LineBorder.Color = Color.OliveDrab;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.OliveDrab);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                 break;
                              case 19:
                                 objLineSeries[k].LineBorder.Color = Color.OldLace;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.OldLace);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                 break;
                              case 20:
                                 objLineSeries[k].LineBorder.Color = Color.Moccasin;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Moccasin);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                 break;
                              case 21:
                                 objLineSeries[k].LineBorder.Color = Color.MintCream;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.MintCream);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                 break;
                              case 22:
                                 objLineSeries[k].LineBorder.Color = Color.MidnightBlue;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.MidnightBlue);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                 break;
                              case 23:
                                 objLineSeries[k].LineBorder.Color = Color.MediumTurquoise;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.MediumTurquoise);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                 break;
                              case 24:
                                 objLineSeries[k].LineBorder.Color = Color.Magenta;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Magenta);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                 break;
                              case 25:
                                 objLineSeries[k].LineBorder.Color = Color.Lime;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Lime);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                 break;
                              case 26:
                                 objLineSeries[k].LineBorder.Color = Color.Goldenrod;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Goldenrod);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                 break;
                              case 27:
                                 objLineSeries[k].LineBorder.Color = Color.Gainsboro;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Gainsboro);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                 break;
                              case 28:
                                 objLineSeries[k].LineBorder.Color = Color.DarkViolet;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.DarkViolet);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                 break;
                              case 29:
                                 objLineSeries[k].LineBorder.Color = Color.DarkOrchid;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.DarkOrchid);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                 break;
                              case 30:
                                 objLineSeries[k].LineBorder.Color = Color.Chocolate;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Chocolate);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                 break;
                              case 31:
                                 objLineSeries[k].LineBorder.Color = Color.Red;
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.Red);
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                 break;
                              default:
                                 // Each r.Next call draws a new value, so the border, fill and
                                 // default fill get three different random colours.
                                 objLineSeries[k].LineBorder.Color = Color.FromArgb(r.Next(255), r.Next(255), r.Next(255));
                                 // r.Next(255) returns 0 to 254, so no channel of a random colour
                                 // reaches 255.
                                 objLineSeries[k].LineFillEffect.SetSolidColor(Color.FromArgb(r.Next(255), r.Next(255), r.Next(255)));
                                 objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(r.Next(255), r.Next(255), r.Next(255)));
                                 break;
                           }
                        }
                        // When colour is off, every series is black, which leaves the legend
                        // entries indistinguishable.
                        if (!DataObject.BColorOn)
                        {
                           objLineSeries[k].LineBorder.Color = Color.Black;
                           objLineSeries[k].LineFillEffect.SetSolidColor(Color.Black);
                           objLineSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                        }

                        var itmp = objLineSeries[k].DataLabels.Text.Backplane.StandardFrame;

                        // The first series always overlaps and forms the base. Later series take
                        // the stacking mode, so the first series must be added before the others.
                        if (k == 0)
                        {
                           // k == 0 means the first item in the list. If that item returned no
                           // data, every drawn series goes through the else branch.
                           objLineSeries[k].MultiLineMode = MultiLineMode.Overlap;
                           objLineSeries[k].DataLabels.Mode = DataLabelsMode.None;
                           objLineSeries[k].DataLabels.ArrowLength = 0;
                           objLineSeries[k].DataLabels.ArrowLine.Width = 0;
                           objLineSeries[k].DataLabels.Text.Backplane.Style = BackplaneStyle.Standard;
                           // Label styling is set even though the label mode is None, so it takes
                           // effect only if the mode is changed later.
                           objLineSeries[k].DataLabels.Text.Backplane.FillEffect.SetSolidColor(objLineSeries[k].LineBorder.Color);
                           objLineSeries[k].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                           objLineSeries[k].DataLabels.Text.Font = new Font("Arial", 8);
                        }
                        else
                        {


                           // If setting StackOver throws, the code falls back to Overlap so the
                           // series still draws, unstacked.
                           if (DataObject.IChaartTypeSelected == 2)
                           {
                              try
                              {
                                 objLineSeries[k].MultiLineMode = MultiLineMode.StackOver;
                              }
                              catch
                              {
                                 objLineSeries[k].MultiLineMode = MultiLineMode.Overlap;
                              }
                              // Every later series sets the Y label format again. The total series
                              // later resets it to plain numbers as well.
                              oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).ValueFormatting.Format = ValueFormat.PlainNumber;
                           }
                           else if (DataObject.IChaartTypeSelected == 3)
                           {
                              // Stacked percent switches the Y labels to percent format. Plain
                              // stacking switches them back to plain numbers.
                              objLineSeries[k].MultiLineMode = MultiLineMode.StackPercentage;
                              oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).ValueFormatting.Format = ValueFormat.PercentNumber;
                           }
                           else
                           {
                              objLineSeries[k].MultiLineMode = MultiLineMode.Overlap;
                           }
                           // Later series get the same label styling as the base series and are
                           // drawn with a solid line pattern.
                           objLineSeries[k].DataLabels.Mode = DataLabelsMode.None;
                           objLineSeries[k].DataLabels.ArrowLength = 0;
                           objLineSeries[k].DataLabels.ArrowLine.Width = 0;
                           objLineSeries[k].DataLabels.Text.Backplane.Style = BackplaneStyle.Standard;
                           objLineSeries[k].DataLabels.Text.Backplane.FillEffect.SetSolidColor(objLineSeries[k].LineBorder.Color);
                           objLineSeries[k].DataLabels.Text.Backplane.Inflate = new SizeF(6, 6);
                           objLineSeries[k].DataLabels.Text.Font = new Font("Arial", 8);
                           objLineSeries[k].LineBorder.Pattern = LinePattern.Solid;
                        }


                        ((Xceed.Chart.Core.SeriesBase)((Xceed.Chart.Core.Series)oChartcontrol[intCntr].Charts[0].Series[0])).GetDataSeries(DataSeriesMask.XValues, DataSeriesMask.None, false);

                        // Data resampling
                        long lCount = 0;

                        DataResampler dataResampler2 = new DataResampler();
                        DataResampler dataResampler3 = new DataResampler();
                        DataResampler dataResampler4 = new DataResampler();
                        DateTime dtDateTime = new DateTime();



                        // Above 32000 rows, the points go through a DataResampler capped at 6400
                        // points. Otherwise every row is added directly.
                        lCount = dsoutput.Tables[0].Rows.Count;

                        // For example, 40000 rows exceed 32000, so the series is resampled, while
                        // 20000 rows are added one point at a time.
                        if (lCount > 32000)
                        {
                           bResampling = true;
                        }
                        else
                        {
                           bResampling = false;
                           // This integer expression rounds down to a multiple of 25600. For
                           // example, 30000 gives 25600 and 20000 gives 0. In this branch the
                           // result feeds no resampler.
                           lCount = lCount / 6400 / 4 * 6400 * 4;

                        }



                        // With resampling on, row values go only into the resampler, and the
                        // series receives the reduced points after the row loop.
                        if (bResampling)
                        {
                           dataResampler2.Reset();
                           dataResampler3.Reset();
                           dataResampler4.Reset();

                           // The resampler gets the full row count and a ceiling of 6400 points
                           // before any values are fed to it. So 40000 rows are reduced to at most
                           // 6400 plotted points.
                           dataResampler2.MaxAllowedDataPoints = 6400;
                           dataResampler2.ValuesCount = Convert.ToInt32(lCount);

                           dataResampler3.MaxAllowedDataPoints = 6400;
                           dataResampler3.ValuesCount = Convert.ToInt32(lCount);

                           dataResampler4.MaxAllowedDataPoints = 6400;
                           dataResampler4.ValuesCount = Convert.ToInt32(lCount);
                        }




                        // The expected-slot cursor starts at FromDate, including its time part.
                        dtDateTime = dtFromDate;

                        int intt = 0;
                        // If the first returned row is at or before the requested start, the axis
                        // minimum moves back to that row so it is not clipped.
                        if (dsoutput.Tables[0] != null && dsoutput.Tables[0].Rows.Count > 0 && dtFromDate >= Convert.ToDateTime(dsoutput.Tables[0].Rows[0]["dtDateTime"]))
                        {
                           // This can only lower Min, to the first row's full timestamp. Each
                           // series may lower it again, and the last such series sets the final
                           // value.
                           oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.Min = Convert.ToDateTime(dsoutput.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                        }

                        bool blRecordMatch = false;

                        for (int i = 0; i < dsoutput.Tables[0].Rows.Count; i++)
                        {
                           // Day, week, month and year intervals compare by calendar date only
                           // ("yyyyMMdd"), so a row stamped at any time of the expected day counts
                           // as a match. Minute intervals compare the full timestamp instead.
                           if (DataObject.BOneDayInterval || DataObject.StrInterval.ToUpper().Contains("WEEK") || DataObject.StrInterval.ToUpper().Contains("MONTH") || DataObject.StrInterval.ToUpper().Contains("YEAR"))
                           {

                              // For day-based intervals, the cursor snaps to the first row's
                              // calendar date on the first pass. So the first row always matches,
                              // and no leading filler is added before it.
                              if (i == 0)
                              {
                                 if (dtDateTime != Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()))
                                 {
                                    dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString());
                                 }
                              }
                              string strdtDateTime = dtDateTime.ToString("yyyyMMdd").Trim();

                              if (strdtDateTime == Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToString("yyyyMMdd"))
                              {

                                 blRecordMatch = true;
                              }
                              else
                              {
                                 blRecordMatch = false;

                                 // A row dated before the cursor pulls the cursor back to that
                                 // date and is still plotted. So several rows on the same date are
                                 // all drawn.
                                 if (dtDateTime > Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()))
                                 {
                                    dtDateTime =Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString());
                                    blRecordMatch = true;
                                 }
                              }
                           }
                           else
                           {
                              // With minute intervals, a row matches only when its timestamp
                              // equals the expected slot exactly. A row earlier than the slot
                              // pulls the cursor back to that row and is still plotted.
                              if (dtDateTime == Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()))
                              {

                                 blRecordMatch = true;
                              }
                              else
                              {
                                 blRecordMatch = false;
                                 if(dtDateTime>Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()))
                                 {
                                    dtDateTime = Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString());
                                    blRecordMatch = true;
                                 }
                              }
                           }

                           if (blRecordMatch)
                           {
                              DateTime bdt;

                              bdt = Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString());

                              object obj = Convert.ToInt32(dsoutput.Tables[0].Rows[i]["UsedLic"].ToString());
                              // Resampled rows go in as raw integers, with no near-zero
                              // substitution for the base series.
                              if (bResampling)
                              {
                                 dataResampler2.AddValueY(Convert.ToInt32(Convert.ToInt32(dsoutput.Tables[0].Rows[i]["UsedLic"].ToString())));
                                 dataResampler2.AddValueX(bdt.ToOADate());
                              }
                              else
                              {

                                 bdt = Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString());
                                 // A zero on the first series becomes 1e-12, which is visually
                                 // zero. Later series stack on the first, and every series is
                                 // drawn only through points that exist. Only k == 0 gets this,
                                 // because later series may carry a true 0.
                                 if(object.Equals(obj,0))
                                 {
                                    if (k == 0)
                                    {
                                       obj = 0.000000000001;
                                    }
                                 }
                                 objLineSeries[k].Values.Add(obj);
                                 ((Xceed.Chart.Core.XYScatterSeries)objLineSeries[k]).XValues.Add(bdt.ToOADate());

                              }
                              // The next expected slot is worked out from this row. Day-based
                              // intervals count from the row's date at midnight, and minute
                              // intervals count from its full time, so with a 30-minute interval a
                              // row at 10:15 makes 10:45 the next slot.
                              if (DataObject.BOneDayInterval)
                              {
                                 dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()).AddDays(1);
                              }
                              else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                              {
                                 dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()).AddDays(7);
                              }
                              else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                              {
                                 dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()).AddMonths(1);
                              }
                              else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                              {
                                 dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()).AddYears(1);
                              }
                              else
                              {
                                 dtDateTime = Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                              }
                           }
                           else
                           {
                              {
                                 // Stacked-percent charts get no filler points, so gaps in those
                                 // series stay open.
                                 if (DataObject.IChaartTypeSelected != 3)
                                 {
                                    // The first series gets the same near-zero filler as in the
                                    // matched branch, so the base line of the stack is never an
                                    // exact zero.
                                    if (k == 0)
                                    {
                                       objLineSeries[k].Values.Add(0.000000000001);
                                    }
                                    else
                                    {
                                       // Later series get true zeros at gaps, so a gap adds
                                       // nothing to the stack height at that time.
                                       objLineSeries[k].Values.Add(0);
                                    }

                                    ((Xceed.Chart.Core.XYScatterSeries)objLineSeries[k]).XValues.Add(dtDateTime.ToOADate());
                                    // Stepping i back makes the same row get tested again against
                                    // the next slot. The gap is filled slot by slot until the
                                    // cursor reaches the row's time.
                                    if(intt<dsoutput.Tables[0].Rows.Count)
                                    {
                                       i--;
                                    }
                                    else
                                    {
                                       // intt counts every pass, repeats included. While it is
                                       // below the row count, an unmatched row is tried again.
                                       // Once it reaches the count, intt is set to i, the row is
                                       // not retried, and the loop moves on after one filler
                                       // point.
                                       intt = i;
                                    }
                                 }
                                 // Example with a 60-minute interval: cursor 10:00 and a row at
                                 // 12:00 give filler points at 10:00 and 11:00, each followed by a
                                 // retry, and the row then matches at 12:00. For stacked-percent
                                 // charts no filler is added and no retry happens; only the cursor
                                 // moves.
                                 if (DataObject.BOneDayInterval)
                                 {
                                    dtDateTime = dtDateTime.AddDays(1);
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                 {
                                    dtDateTime = dtDateTime.AddDays(7);
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                 {
                                    dtDateTime = dtDateTime.AddMonths(1);
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                 {
                                    dtDateTime = dtDateTime.AddYears(1);
                                 }
                                 else
                                 {
                                    dtDateTime = dtDateTime.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                                 }
                              }

                           }
                           // intt grows on every pass, whether the row matched or not.
                           intt++;
                        }

                        // The resampler's X and Y lists are copied separately, so they must come
                        // out the same length for the points to pair up.
                        if (bResampling)
                        {
                           int tmpCount = dataResampler2.arrValuesY.Count;
                           for (int Y1 = 0; Y1 <= tmpCount - 1; Y1++)
                           {
                              objLineSeries[k].Values.Add(dataResampler2.arrValuesY[Y1]);
                           }
                           tmpCount = dataResampler2.arrValuesX.Count;
                           for (int X1 = 0; X1 <= tmpCount - 1; X1++)
                           {
                              ((Xceed.Chart.Core.XYScatterSeries)objLineSeries[k]).XValues.Add(dataResampler2.arrValuesX[X1]);
                           }
                        }


                        // The legend name comes from the description list at the same index, so it
                        // names the item that was requested.
                        string strtmpHostName = arlNamesDesc[k].ToString();
                        ((Xceed.Chart.Core.SeriesBase)objLineSeries[k]).Name = strtmpHostName;
                        ((Xceed.Chart.Core.XYScatterSeries)objLineSeries[k]).UseXValues = true;
                        ((Xceed.Chart.Core.SeriesBase)objLineSeries[k]).Visible = true;
                        // The X axis is made visible once any series has points.
                        oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Visible = true;
                     }
                  }
               }
            }
            else
            {
               // The area branch follows the line branch, but it creates new datasets on each pass
               // instead of clearing the old ones.
               for (int k = 0; k < arlNames.Count; k++)
               {
                  dsoutput = new DataSet();
                  tmpDs = new DataSet();
                  objDataContractFlex = new DataContractFlex();
                  objDataContractFlex.StartTimeFrame = tempArr[0].ToString();
                  objDataContractFlex.EndTimeFrame = tempArr[1].ToString();
                  objDataContractFlex.AppName = sApp;
                  objDataContractFlex.ServerName = sServer;
                  objDataContractFlex.UserName = sUser;
                  objDataContractFlex.HostName = sHost;
                  objDataContractFlex.AppGroup = sAppGroup;
                  objDataContractFlex.ServerGroup = sServerGroup;
                  objDataContractFlex.UserGroup = sUserGroup;
                  objDataContractFlex.HostGroup = sHostGroup;
                  objDataContractFlex.GroupName = strSelection;
                  objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                  objDataContractFlex.MinDate = dtFromDate;
                  objDataContractFlex.MaxDate = dtToDate;
                  objDataContractFlex.Interval = DataObject.StrInterval;

                  objDataContractFlex.SelectedTabName = DataObject.SelectedTabName;
                  objDataContractFlex.ConcurrentUsage = DataObject.BConcurrentUsage;

                  if (sGrpTxt == "Features")
                  {
                     objDataContractFlex.AppName = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Feature Groups")
                  {
                     objDataContractFlex.AppGroup = arlNames[k].ToString();

                  }
                  else if (sGrpTxt == "Servers")
                  {
                     objDataContractFlex.ServerName = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Server Groups")
                  {
                     objDataContractFlex.ServerGroup = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Users")
                  {
                     objDataContractFlex.UserName = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "User Groups")
                  {
                     objDataContractFlex.UserGroup = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Hosts")
                  {
                     objDataContractFlex.HostName = arlNames[k].ToString();
                  }
                  else if (sGrpTxt == "Host Groups")
                  {
                     objDataContractFlex.HostGroup = arlNames[k].ToString();
                  }
                  // Items are skipped by the same non-empty filter rule as in the line branch.
                  if (objDataContractFlex.AppName != string.Empty || objDataContractFlex.ServerName != string.Empty || objDataContractFlex.UserName != string.Empty || objDataContractFlex.HostName != string.Empty || objDataContractFlex.AppGroup != string.Empty || objDataContractFlex.ServerGroup != string.Empty || objDataContractFlex.UserGroup != string.Empty || objDataContractFlex.HostGroup != string.Empty)
                  {
                     tmpDs = objservice.GetDataForContinuousChart(objDataContractFlex);
                     dsoutput = tmpDs;
                     if (tmpDs == null || tmpDs.Tables[0].Rows.Count <= 0 || dsoutput.Tables.Count == 0 || dsoutput.Tables[0].Rows.Count <= 0)
                     {
                        ReturnFlag = true;

                        if (sGrpText.ToString() == string.Empty)
                        {
                           sGrpText = "'" + arlNamesDesc[k].ToString() + "'";
                        }
                        else
                        {
                           sGrpText = sGrpText + ",  '" + arlNamesDesc[k].ToString() + "'";
                        }
                     }
                     else
                     {

                        // The running totals are built exactly as in the line branch, seeded from
                        // the first area series that has rows.
                        if (DataObject.IChaartTypeSelected == 2)
                        {
                           if (k == 0 || dtChart.Rows.Count == 0)
                           {
                              dtChart = dsoutput.Tables[0];
                           }
                           else
                           {
                              dtMinDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + tempArr[0].ToString());
                              dtMaxDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + tempArr[1].ToString());

                              // This is the same day-by-day window walk as in the line branch. The
                              // slot bounds, cursor steps and sums behave identically.
                              while (dtMinDate < dtToDate)
                              {
                                 DataTable dtresult = new DataTable();
                                 DataTable dt1 = new DataTable();
                                 System.Data.DataView dv = new DataView();
                                 dv = dtChart.DefaultView;
                                 System.Data.DataView dv1 = new DataView();
                                 dv1 = dsoutput.Tables[0].DefaultView;

                                 DateTime dtCurrent = dtMinDate;
                                 string sFromDate = dtCurrent.ToString("yyyy-MM-dd HH:mm:ss");
                                 string sToDate = string.Empty;
                                 if (DataObject.BOneDayInterval)
                                 {
                                    sToDate = dtCurrent.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                 {
                                    sToDate = dtCurrent.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                 {
                                    sToDate = dtCurrent.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                 {
                                    sToDate = dtCurrent.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                 {
                                    sToDate = dtCurrent.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                 }
                                 else
                                 {
                                    sToDate = dtCurrent.AddMinutes(Convert.ToDouble(strInterval)).ToString("yyyy-MM-dd HH:mm:ss");
                                 }


                                 while (dtCurrent <= dtMaxDate)
                                 {
                                    dv.RowFilter = "dtDateTime >= '" + sFromDate + "' and dtDateTime <'" + sToDate + " '";
                                    dtresult = dv.ToTable();

                                    dv1.RowFilter = "dtDateTime >= '" + sFromDate + "' and dtDateTime <'" + sToDate + " '";
                                    dt1 = dv1.ToTable();
                                    if (dtresult.Rows.Count > 0 && dt1.Rows.Count > 0)
                                    {
                                       if (DataObject.SelectedTabName == "Group")
                                       {
                                          int count = 0;
                                          count = Convert.ToInt32(dtresult.Rows[0]["UsedLic"].ToString());
                                          count = count + Convert.ToInt32(dt1.Rows[0]["UsedLic"].ToString());
                                          foreach (DataRow dr in dtChart.Rows)
                                          {
                                             if (Convert.ToDateTime(sFromDate) == Convert.ToDateTime(dr["dtDateTime"]))
                                             {
                                                dr["UsedLic"] = count;
                                                dr.AcceptChanges();
                                                dtChart.AcceptChanges();
                                                break;
                                             }
                                          }
                                       }
                                       
                                       else if (DataObject.SelectedTabName == "FeatureServer")
                                       {

                                          long Licensecount = 0;
                                          Licensecount = Convert.ToInt64(dtresult.Rows[0]["MaxLic"].ToString());
                                          Licensecount = Licensecount + Convert.ToInt64(dt1.Rows[0]["MaxLic"].ToString());
                                          foreach (DataRow dr in dtChart.Rows)
                                          { 
                                             if (Convert.ToDateTime(sFromDate) == Convert.ToDateTime(dr["dtDateTime"]))
                                             {
                                                dr["MaxLic"] = Licensecount;
                                                dr.AcceptChanges();
                                                dtChart.AcceptChanges();
                                                break; 
                                             }
                                          }
                                       }


                                    }
                                    if (DataObject.BOneDayInterval)
                                    {
                                       dtCurrent = dtCurrent.AddDays(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                    {
                                       dtCurrent = dtCurrent.AddDays(7);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                    {
                                       dtCurrent = dtCurrent.AddMonths(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                    {
                                       dtCurrent = dtCurrent.AddYears(1);
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                    {
                                       dtCurrent = dtCurrent.AddDays(1);
                                    }
                                    else
                                    {
                                       dtCurrent = dtCurrent.AddMinutes(Convert.ToDouble(strInterval));
                                    }
                                    sFromDate = dtCurrent.ToString("yyyy-MM-dd HH:mm:ss");

                                    if (DataObject.BOneDayInterval)
                                    {
                                       sToDate = dtCurrent.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                                    {
                                       sToDate = dtCurrent.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                                    {
                                       sToDate = dtCurrent.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                                    {
                                       sToDate = dtCurrent.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else if (DataObject.StrInterval.ToUpper().Contains("DAY"))
                                    {
                                       sToDate = dtCurrent.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                    {
                                       sToDate = dtCurrent.AddMinutes(Convert.ToDouble(strInterval)).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                 }
                                 dtMinDate = dtMinDate.AddDays(1);
                                 dtMaxDate = dtMaxDate.AddDays(1);
                              }
                           }
                        }

                        // The area series' rows are merged into the same export table for this
                        // slot.
                        Global.dtExportData[intCntr].Merge(dsoutput.Tables[0]);



                        if (!DataObject.BNewChartinNewtabChecked)
                        {
                           DataObject.DrillDownInfoList.Clear();
                        }
                        // Each inserted request keeps the filters of the area series it produced.
                        DataObject.DrillDownInfoList.Insert(intCntr, objDataContractFlex);


                        bDataFoundFlag = true;


                        long maxiss = 0;
                        try
                        {
                           if (DataObject.SelectedTabName == "Group")
                           {
                              maxiss = Convert.ToInt64(dsoutput.Tables[0].Compute("max(UsedLic)", string.Empty));
                           }
                           else if (DataObject.SelectedTabName == "FeatureServer")
                           {
                              maxiss = Convert.ToInt64(dsoutput.Tables[0].Compute("max(MaxLic)", string.Empty));
                           }

                        }
                        catch (Exception ex)
                        {
                            CGlobalLogging.Error("Error15", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                        }
                        if (maxiss >= 10)
                        {
                           // For example, an axis maximum of 85 gives Math.Round(8.5) = 8 and 95
                           // gives 10, because Math.Round rounds halves to the nearest even number
                           // by default.
                           oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale.CustomStep = Math.Round(((Xceed.Chart.Core.AxisScaleValue)(oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale)).Max / 10);
                        }
                        else
                        {
                           oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale.CustomStep = 1;
                        }


                        // Area series are added in item order like the line series. Their indexes
                        // and colours follow the same k rules.
                        objAreaSeries[k] = (Xceed.Chart.Core.AreaSeries)oChartcontrol[intCntr].Charts[0].Series.Add(SeriesType.Area);
                        objAreaSeries[k].DataLabels.Mode = DataLabelsMode.None;
                        objAreaSeries[k].Legend.Mode = SeriesLegendMode.SeriesName;
                        objAreaSeries[k].InflateMargins = false;
                        if (DataObject.BColorOn)
                        {
                           switch (k)
                           {
                              // Area borders are black in every case, and only the fill follows
                              // the palette.
                              case 0:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.YellowGreen;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.YellowGreen);
                                 break;
                              case 1:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Violet;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Violet);
                                 break;
                              case 2:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Tomato;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                 break;
                              case 3:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Teal;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Teal);
                                 break;
                              case 4:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.SteelBlue;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.SteelBlue);
                                 break;
                              case 5:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.SpringGreen;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.SpringGreen);
                                 break;
                              case 6:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.SlateGray;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.SlateGray);
                                 break;
                              case 7:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Sienna;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Sienna);
                                 break;
                              case 8:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.SandyBrown;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.SandyBrown);
                                 break;
                              case 9:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Purple;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                                 break;
                              case 10:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Plum;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Plum);
                                 break;
                              case 11:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Pink;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Pink);
                                 break;
                              case 12:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.PeachPuff;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.PeachPuff);
                                 break;
                              case 13:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Tomato;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Tomato);
                                 break;
                              case 14:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.PaleTurquoise;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleTurquoise);
                                 break;
                              case 15:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.PaleGoldenrod;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.PaleGoldenrod);
                                 break;
                              case 16:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.OrangeRed;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.OrangeRed);
                                 break;
                              case 17:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Orange;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Orange);
                                 break;
                              case 18:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.OliveDrab;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.OliveDrab);
                                 break;
                              case 19:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.OldLace;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.OldLace);
                                 break;
                              case 20:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Moccasin;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Moccasin);
                                 break;
                              case 21:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.MintCream;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.MintCream);
                                 break;
                              case 22:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.MidnightBlue;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.MidnightBlue);
                                 break;
                              case 23:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.MediumTurquoise;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.MediumTurquoise);
                                 break;
                              case 24:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Magenta;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Magenta);
                                 break;
                              case 25:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Lime;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Lime);
                                 break;
                              case 26:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Goldenrod;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Goldenrod);
                                 break;
                              case 27:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Gainsboro;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Gainsboro);
                                 break;
                              case 28:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.DarkViolet;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkViolet);
                                 break;
                              case 29:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.DarkOrchid;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.DarkOrchid);
                                 break;
                              case 30:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Chocolate;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Chocolate);
                                 break;
                              case 31:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 objAreaSeries[k].AreaFillEffect.Color = Color.Red;
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Red);
                                 break;
                              default:
                                 objAreaSeries[k].AreaBorder.Color = Color.Black;
                                 // The fill and the default appearance fill each get their own
                                 // random colour, drawn separately.
                                 objAreaSeries[k].AreaFillEffect.Color = Color.FromArgb(r.Next(255), r.Next(255), r.Next(255));
                                 objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.FromArgb(r.Next(255), r.Next(255), r.Next(255)));
                                 break;
                           }
                        }
                        // With colour off, every area is solid black, fill and border alike.
                        if (!DataObject.BColorOn)
                        {
                           objAreaSeries[k].AreaBorder.Color = Color.Black;
                           objAreaSeries[k].AreaFillEffect.Color = Color.Black;
                           objAreaSeries[k].Appearance.DefaultFillEffect.SetSolidColor(Color.Black);

                        }

                        var itmp = objAreaSeries[k].DataLabels.Text.Backplane.StandardFrame;

                        // The base area sets only overlap mode and hidden labels. Area series get
                        // no backplane or arrow styling.
                        if (k == 0)
                        {
                           objAreaSeries[k].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Overlap;
                           objAreaSeries[k].DataLabels.Mode = DataLabelsMode.None;
                        }
                        else
                        {
                           // Type 2 stacks the areas and type 3 stacks them as percentages. Any
                           // other type overlaps them, and the Y label format is left as it was.
                           switch (DataObject.IChaartTypeSelected)
                           {
                              case 2:
                                 try
                                 {
                                    objAreaSeries[k].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Stack;
                                 }
                                 catch
                                 {
                                    objAreaSeries[k].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Overlap;
                                 }
                                 objAreaSeries[k].AreaBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;


                                 oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).ValueFormatting.Format = ValueFormat.PlainNumber;
                                 break;
                              case 3:
                                 objAreaSeries[k].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.StackPercentage;
                                 objAreaSeries[k].AreaBorder.Pattern = Xceed.Chart.GraphicsCore.LinePattern.Solid;
                                 oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).ValueFormatting.Format = ValueFormat.PercentNumber;
                                 break;
                              default:
                                 objAreaSeries[k].MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Overlap;
                                 break;
                           }
                           objAreaSeries[k].DataLabels.Mode = DataLabelsMode.None;
                        }


                        ((Xceed.Chart.Core.SeriesBase)((Xceed.Chart.Core.Series)oChartcontrol[intCntr].Charts[0].Series[0])).GetDataSeries(DataSeriesMask.XValues, DataSeriesMask.None, false);

                        // Data resampling
                        long lCount = 0;

                        DataResampler dataResampler2 = new DataResampler();
                        DataResampler dataResampler3 = new DataResampler();
                        DataResampler dataResampler4 = new DataResampler();
                        DateTime dtDateTime = new DateTime();



                        lCount = dsoutput.Tables[0].Rows.Count;

                        if (lCount > 32000)
                        {
                           bResampling = true;
                        }
                        else
                        {
                           bResampling = false;
                           lCount = lCount / 6400 / 4 * 6400 * 4;

                        }



                        if (bResampling)
                        {
                           dataResampler2.Reset();
                           dataResampler3.Reset();
                           dataResampler4.Reset();

                           dataResampler2.MaxAllowedDataPoints = 6400;
                           dataResampler2.ValuesCount = Convert.ToInt32(lCount);

                           dataResampler3.MaxAllowedDataPoints = 6400;
                           dataResampler3.ValuesCount = Convert.ToInt32(lCount);

                           dataResampler4.MaxAllowedDataPoints = 6400;
                           dataResampler4.ValuesCount = Convert.ToInt32(lCount);
                        }




                        dtDateTime = dtFromDate;

                        if (dsoutput.Tables[0] != null && dsoutput.Tables[0].Rows.Count > 0 && dtFromDate >= Convert.ToDateTime(dsoutput.Tables[0].Rows[0]["dtDateTime"]))
                        {
                           oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).DateTimeScale.Min = Convert.ToDateTime(dsoutput.Tables[0].Rows[0]["dtDateTime"]).ToOADate();
                        }

                        // Area points are taken row by row with no slot matching. Each row is
                        // plotted at its own timestamp, so no filler points are added.
                        for (int i = 0; i < dsoutput.Tables[0].Rows.Count; i++)
                        {
                           DateTime bdt;

                           bdt = Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString());

                           // UsedLic is read from every row, whether or not resampling is on.
                           object obj = Convert.ToInt32(dsoutput.Tables[0].Rows[i]["UsedLic"].ToString());
                           if (bResampling)
                           {
                              dataResampler2.AddValueY(Convert.ToInt32(Convert.ToInt32(dsoutput.Tables[0].Rows[i]["UsedLic"].ToString())));
                              dataResampler2.AddValueX(bdt.ToOADate());
                           }
                           else
                           {

                              bdt = Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString());
                              // The area branch applies the same near-zero rule to the first
                              // series. This branch adds no gap filling, so each area series has
                              // exactly one point per returned row.
                              if (object.Equals(obj, 0))
                              {
                                 if (k == 0)
                                 {
                                    obj = 0.000000000001;
                                 }
                              }
                              objAreaSeries[k].Values.Add(obj);
                              ((Xceed.Chart.Core.XYScatterSeries)objAreaSeries[k]).XValues.Add(bdt.ToOADate());

                           }
                           if (DataObject.BOneDayInterval)
                           {
                              dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()).AddDays(1);
                           }
                           else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                           {
                              dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()).AddDays(7);
                           }
                           else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                           {
                              dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()).AddMonths(1);
                           }
                           else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                           {
                              dtDateTime = Convert.ToDateTime(Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).ToShortDateString()).AddYears(1);
                           }
                           else
                           {
                              dtDateTime = Convert.ToDateTime(dsoutput.Tables[0].Rows[i]["dtDateTime"].ToString()).AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                           }
                        }

                        if (bResampling)
                        {
                           int tmpCount = dataResampler2.arrValuesY.Count;
                           for (int Y1 = 0; Y1 <= tmpCount - 1; Y1++)
                           {
                              objAreaSeries[k].Values.Add(dataResampler2.arrValuesY[Y1]);
                           }
                           tmpCount = dataResampler2.arrValuesX.Count;
                           for (int X1 = 0; X1 <= tmpCount - 1; X1++)
                           {
                              ((Xceed.Chart.Core.XYScatterSeries)objAreaSeries[k]).XValues.Add(dataResampler2.arrValuesX[X1]);
                           }
                        }


                        string strtmpHostName = arlNamesDesc[k].ToString();
                        ((Xceed.Chart.Core.SeriesBase)objAreaSeries[k]).Name = strtmpHostName;
                        ((Xceed.Chart.Core.XYScatterSeries)objAreaSeries[k]).UseXValues = true;
                        ((Xceed.Chart.Core.SeriesBase)objAreaSeries[k]).Visible = true;
                        oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Visible = true;
                     }

                  }
               }
            }


            // The "Total Issued Licenses" line is built only for plain stacked charts, from
            // dtChart as summed above. It is added last so it overlaps the stack rather than
            // stacking on it.
            if (DataObject.IChaartTypeSelected == 2)
            {
               if (!DataObject.BFillEffectChecked)
               {
                  // The total is its own series, added after all item series, so it is the last
                  // series in the chart and uses Overlap rather than stacking.
                  Xceed.Chart.Core.LineSeries objLineSeriesMaxLicSum = new Xceed.Chart.Core.LineSeries();
                  objLineSeriesMaxLicSum = (Xceed.Chart.Core.LineSeries)oChartcontrol[intCntr].Charts[0].Series.Add(SeriesType.Line);
                  objLineSeriesMaxLicSum.LineStyle = LineSeriesStyle.Line;
                  objLineSeriesMaxLicSum.Legend.Mode = SeriesLegendMode.SeriesName;
                  objLineSeriesMaxLicSum.InflateMargins = false;
                  if (DataObject.BColorOn)
                  {
                     objLineSeriesMaxLicSum.LineBorder.Color = Color.Purple;
                     objLineSeriesMaxLicSum.LineFillEffect.SetSolidColor(Color.Purple);
                     objLineSeriesMaxLicSum.Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                  }
                  else if (!DataObject.BColorOn)
                  {
                     objLineSeriesMaxLicSum.LineBorder.Color = Color.Black;
                     objLineSeriesMaxLicSum.LineFillEffect.SetSolidColor(Color.Black);
                     objLineSeriesMaxLicSum.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                  }
                  objLineSeriesMaxLicSum.MultiLineMode = MultiLineMode.Overlap;
                  objLineSeriesMaxLicSum.DataLabels.Mode = DataLabelsMode.None;
                  // Width 2 is set only on the total series, which makes it heavier than the item
                  // lines that keep the default width.
                  objLineSeriesMaxLicSum.LineBorder.Width = 2;
                  objLineSeriesMaxLicSum.LineBorder.Pattern = LinePattern.Solid;
                  // The Y labels return to plain numbers here, even when item series had set a
                  // different format.
                  oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).ValueFormatting.Format = ValueFormat.PlainNumber;

                  DateTime dtDateTimee = dtFromDate;
                  if (DataObject.SelectedTabName == "Group")
                  {
                     // Group tabs plot the summed UsedLic from each dtChart row, and FeatureServer
                     // tabs plot the summed MaxLic. If no item had data, dtChart has no rows and
                     // the total series stays empty.
                     for (int i = 0; i < dtChart.Rows.Count; i++)
                     {
                        DateTime bdt;
                        bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());

                        objLineSeriesMaxLicSum.Values.Add(Convert.ToInt32(dtChart.Rows[i]["UsedLic"].ToString()));
                        objLineSeriesMaxLicSum.XValues.Add(bdt.ToOADate());
                        // dtDateTimee is computed on each pass but is not read afterwards.
                        if (DataObject.BOneDayInterval)
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           bdt = Convert.ToDateTime(bdt.ToShortDateString());
                           dtDateTimee = bdt.AddDays(1);
                        }
                        else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           bdt = Convert.ToDateTime(bdt.ToShortDateString());
                           dtDateTimee = bdt.AddDays(7);
                        }
                        else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           bdt = Convert.ToDateTime(bdt.ToShortDateString());
                           dtDateTimee = bdt.AddMonths(1);
                        }
                        else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           bdt = Convert.ToDateTime(bdt.ToShortDateString());
                           dtDateTimee = bdt.AddYears(1);
                        }
                        else
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           dtDateTimee = bdt.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                        }
                     }
                  }
                  else if (DataObject.SelectedTabName == "FeatureServer")
                  {
                     for (int i = 0; i < dtChart.Rows.Count; i++)
                     {
                        DateTime bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());

                        // MaxLic totals are added as long values, one point for each dtChart row,
                        // at that row's timestamp.
                        objLineSeriesMaxLicSum.Values.Add(Convert.ToInt64(dtChart.Rows[i]["MaxLic"].ToString()));
                        objLineSeriesMaxLicSum.XValues.Add(bdt.ToOADate());

                     }
                  }
                  ((Xceed.Chart.Core.SeriesBase)objLineSeriesMaxLicSum).Name = "Total Issued Licenses";
                  // When hidden, the total series stays in the chart but is made invisible, so the
                  // legend and series indexes stay the same.
                  if (DataObject.BHideMaxLicChecked)
                  {
                     ((Xceed.Chart.Core.SeriesBase)objLineSeriesMaxLicSum).Visible = false;
                     ((Xceed.Chart.Core.XYScatterSeries)objLineSeriesMaxLicSum).UseXValues = false;
                  }
                  else
                  {
                     ((Xceed.Chart.Core.XYScatterSeries)objLineSeriesMaxLicSum).UseXValues = true;
                     ((Xceed.Chart.Core.SeriesBase)objLineSeriesMaxLicSum).Visible = true;

                  }
               }
               else
               {
                  // With the fill effect on, the total becomes an area series that overlaps the
                  // stacked areas.
                  Xceed.Chart.Core.AreaSeries objAreaSeriesMaxLicSum = new Xceed.Chart.Core.AreaSeries();
                  objAreaSeriesMaxLicSum = (Xceed.Chart.Core.AreaSeries)oChartcontrol[intCntr].Charts[0].Series.Add(SeriesType.Area);
                  objAreaSeriesMaxLicSum.Legend.Mode = SeriesLegendMode.SeriesName;
                  objAreaSeriesMaxLicSum.InflateMargins = false;
                  if (DataObject.BColorOn)
                  {
                     objAreaSeriesMaxLicSum.AreaBorder.Color = Color.Purple;
                     objAreaSeriesMaxLicSum.AreaFillEffect.SetSolidColor(Color.Purple);
                     objAreaSeriesMaxLicSum.Appearance.DefaultFillEffect.SetSolidColor(Color.Purple);
                  }
                  else if (!DataObject.BColorOn)
                  {
                     objAreaSeriesMaxLicSum.AreaBorder.Color = Color.Black;
                     objAreaSeriesMaxLicSum.AreaFillEffect.SetSolidColor(Color.Black);
                     objAreaSeriesMaxLicSum.Appearance.DefaultFillEffect.SetSolidColor(Color.Black);
                  }
                  objAreaSeriesMaxLicSum.MultiAreaMode = Xceed.Chart.Core.MultiAreaMode.Overlap;
                  objAreaSeriesMaxLicSum.DataLabels.Mode = DataLabelsMode.None;
                  objAreaSeriesMaxLicSum.AreaBorder.Width = 2;
                  objAreaSeriesMaxLicSum.AreaBorder.Pattern = LinePattern.Solid;
                  oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).ValueFormatting.Format = ValueFormat.PlainNumber;

                  DateTime dtDateTimee = dtFromDate;
                  if (DataObject.SelectedTabName == "Group")
                  {
                     for (int i = 0; i < dtChart.Rows.Count; i++)
                     {
                        DateTime bdt;
                        bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());

                        objAreaSeriesMaxLicSum.Values.Add(Convert.ToInt32(dtChart.Rows[i]["UsedLic"].ToString()));
                        objAreaSeriesMaxLicSum.XValues.Add(bdt.ToOADate());
                        if (DataObject.BOneDayInterval)
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           bdt = Convert.ToDateTime(bdt.ToShortDateString());
                           dtDateTimee = bdt.AddDays(1);
                        }
                        else if (DataObject.StrInterval.ToUpper().Contains("WEEK"))
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           bdt = Convert.ToDateTime(bdt.ToShortDateString());
                           dtDateTimee = bdt.AddDays(7);
                        }
                        else if (DataObject.StrInterval.ToUpper().Contains("MONTH"))
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           bdt = Convert.ToDateTime(bdt.ToShortDateString());
                           dtDateTimee = bdt.AddMonths(1);
                        }
                        else if (DataObject.StrInterval.ToUpper().Contains("YEAR"))
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           bdt = Convert.ToDateTime(bdt.ToShortDateString());
                           dtDateTimee = bdt.AddYears(1);
                        }
                        else
                        {
                           bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());
                           dtDateTimee = bdt.AddMinutes(Convert.ToDouble(DataObject.StrInterval));
                        }
                     }
                  }
                  else if (DataObject.SelectedTabName == "FeatureServer")
                  {
                     for (int i = 0; i < dtChart.Rows.Count; i++)
                     {
                        DateTime bdt = Convert.ToDateTime(dtChart.Rows[i]["dtDateTime"].ToString());

                        objAreaSeriesMaxLicSum.Values.Add(Convert.ToInt64(dtChart.Rows[i]["MaxLic"].ToString()));
                        objAreaSeriesMaxLicSum.XValues.Add(bdt.ToOADate());

                     }
                  }
                  ((Xceed.Chart.Core.SeriesBase)objAreaSeriesMaxLicSum).Name = "Total Issued Licenses";
                  if (DataObject.BHideMaxLicChecked)
                  {
                     ((Xceed.Chart.Core.SeriesBase)objAreaSeriesMaxLicSum).Visible = false;
                     ((Xceed.Chart.Core.XYScatterSeries)objAreaSeriesMaxLicSum).UseXValues = false;
                  }
                  else
                  {
                     ((Xceed.Chart.Core.XYScatterSeries)objAreaSeriesMaxLicSum).UseXValues = true;
                     ((Xceed.Chart.Core.SeriesBase)objAreaSeriesMaxLicSum).Visible = true;

                  }
               }
               // With no rows, Compute returns DBNull and the conversion throws. The error is
               // logged, max stays 0, and the step falls back to 1.
               long max = 0;
               try
               {
                  if (DataObject.SelectedTabName == "Group")
                  {
                     // The Y step is recomputed from the summed totals, so the scale reflects the
                     // stacked height.
                     max = Convert.ToInt64(dtChart.Compute("max(UsedLic)", string.Empty));
                  }
                  else if (DataObject.SelectedTabName == "FeatureServer")
                  {
                     max = Convert.ToInt64(dtChart.Compute("max(MaxLic)", string.Empty));
                  }

               }
               catch (Exception ex)
               {
                   CGlobalLogging.Error("Error16", ex.Source + " " + ex.StackTrace + " " + ex.Message);
               }
               if (max >= 10)
               {
                  // The step is again one tenth of the axis maximum as the axis holds it at this
                  // point. For example, a maximum of 300 gives a step of 30.
                  oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale.CustomStep = Math.Round(((Xceed.Chart.Core.AxisScaleValue)(oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale)).Max / 10);
               }
               else
               {
                  oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).NumericScale.CustomStep = 1;
               }

            }

            // Legend and text colours are styled only when at least one series returned data.
            if (bDataFoundFlag)
            {
               // The legend is taken from the control's first legend and uses the same advanced
               // text rendering as the labels.
               Xceed.Chart.Core.Legend l1 = (Xceed.Chart.Core.Legend)oChartcontrol[intCntr].Legends[0];
               l1.Data.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Advanced_Text_Rendering;

               l1.HorizontalMargin = 98;
               l1.VerticalMargin = 15;

               // Title and axis colours come from two more current-user keys. A missing key or a
               // zero value uses the defaults.
               RegistryKey mRegTitleKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetTitleColor");
               RegistryKey mRegAxisKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Client\SetAxisColors");

               if (mRegTitleKey != null)
               {
                  int iTitle = Convert.ToInt32(mRegTitleKey.GetValue("iTitleColor"));
                  if (iTitle != 0)
                  {
                     cl.TextProps.FillEffect.Color = Color.FromArgb(iTitle);
                  }
                  else
                  {
                     cl.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
                  }
               }
               else
               {
                  cl.TextProps.FillEffect.Color = Color.FromArgb(87, 118, 157);
               }

               if (mRegAxisKey != null)
               {
                  // One stored colour is applied to six text elements: both axis titles, the
                  // creation stamp, the labels on both axes, and the legend text.
                  if (Convert.ToInt32(mRegAxisKey.GetValue("iAxisColor")) != 0)
                  {
                     cl5.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(mRegAxisKey.GetValue("iAxisColor")));
                     cl6.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(mRegAxisKey.GetValue("iAxisColor")));
                     cl7.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(mRegAxisKey.GetValue("iAxisColor")));
                     oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(mRegAxisKey.GetValue("iAxisColor")));
                     oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).Text.FillEffect.Color = Color.FromArgb(Convert.ToInt32(mRegAxisKey.GetValue("iAxisColor")));
                     l1.Data.TextProps.FillEffect.Color = Color.FromArgb(Convert.ToInt32(mRegAxisKey.GetValue("iAxisColor")));
                  }
                  else
                  {
                     cl5.TextProps.FillEffect.Color = Color.Black;
                     cl6.TextProps.FillEffect.Color = Color.Black;
                     cl7.TextProps.FillEffect.Color = Color.Black;
                     oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Text.FillEffect.Color = Color.Black;
                     oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).Text.FillEffect.Color = Color.Black;
                     l1.Data.TextProps.FillEffect.Color = Color.Black;
                  }
               }
               else
               {
                  cl5.TextProps.FillEffect.Color = Color.Black;
                  cl6.TextProps.FillEffect.Color = Color.Black;
                  cl7.TextProps.FillEffect.Color = Color.Black;
                  oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.XPrimary).Text.FillEffect.Color = Color.Black;
                  oChartcontrol[intCntr].Charts[0].Axis(StandardAxis.YPrimary).Text.FillEffect.Color = Color.Black;
                  l1.Data.TextProps.FillEffect.Color = Color.Black;
               }


               // BSuccess is set only on this path. A run with no data leaves it as the caller had
               // it.
               DataObject.BSuccess = true;
               DataObject.BFirstChartReturn = false;
               DataObject.BSecondChartReturn = false;

               // In auto-chart mode, settings are applied and the image is saved here, inside the
               // data-found check, so schedules with no data save no image.
               if (Global.bAutoChart)
               {
                  if (oChartcontrol[intCntr] != null)
                  {
                     oChartcontrol[intCntr].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, oChartcontrol[intCntr].Charts[0]);
                  }
                  // The image is saved together with the schedule, which must not be null in
                  // auto-chart mode.
                  new CommonMethosService().SaveImage(oChartcontrol[intCntr], DataObject, objSchedule);
               }
            }


            // The "no data" message is listed only for interactive runs, and it can appear
            // alongside a chart that has data from other items.
            if (!Global.bAutoChart)
            {
               if (ReturnFlag)
               {
                  // The message lists the empty items in the order they were requested. The chart
                  // stays in place if other items had data.
                  MessageBoxEx.Show(DataObject.ObjSender, "There is no data available based on these  " + sGrpText.ToString() + "", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               }
            }
            // Saved settings are applied to every filled slot from intCntr1 up to the first empty
            // slot.
            for (int k = intCntr1; k < oChartcontrol.Length; k++)
            {
               // The loop stops at the first null slot, so filled slots after a gap do not get the
               // saved settings.
               if (oChartcontrol[k] == null)
               {
                  break;
               }
               // ApplySeeting returns the chart, and the result is stored back into the slot.
               oChartcontrol[k].Charts[0] = new CommonMethosService().ApplySeeting(DataObject, oChartcontrol[k].Charts[0]);
            }

         }
         catch (Exception excp)
         {
            // The labels name another class. This handler swallows the exception, so callers get
            // the partly built array.
            new CommonMethosService().TrackAutoChart("SoldeVo->ClsPerDay->ClsPerDayChart()", excp.Message.ToString() + "-->" + excp.Source.ToString() + System.Environment.NewLine + excp.StackTrace.ToString() + Environment.NewLine + excp.ToString(), "0");
            // The error is recorded twice: once in the auto-chart tracker and once in the global
            // log.
            CGlobalLogging.Error("ClsPerDayChart", excp.Source + " " + excp.StackTrace + " " + excp.Message);
         }

         // If the failure happened before RemoveTabItem was called, the original 1001-slot array
         // is returned. Otherwise the returned array is the one RemoveTabItem produced and this
         // method filled.
         return oChartcontrol;
      }
   }
}
