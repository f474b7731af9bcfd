/*
 * Handles the configuration form's button, radio-button and combo-box events. These start and stop
 * three local Windows services (chart, auto chart and sampling), test the database connection and
 * the web service, fill the server and database lists, and switch the connection fields between an
 * Access file and SQL Server. The handlers share form fields as gates: blnConfigure (or a registry
 * Configured value of "true"), blnStartService and blnTestDBCon, so the expected order is
 * Configure, then Start Services and Test Connection, then Test Service. Connection details come
 * from the chart service's .config file and from UClass, and the start handler writes results back
 * under HKLM in the registry. All work runs on the UI thread, with Thread.Sleep pauses under a
 * wait cursor while services restart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Linq;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Management;
using System.Xml;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using DevComponents.DotNetBar.Controls;
using UpdateConfig;


namespace UpdateConfig
{
    public partial class UpdateAppConfig : DevComponents.DotNetBar.Office2007Form
    {
        #region Start Stop Service Button
        /// <summary>
        /// Restarts each checked service in the order chart, auto chart, sampling, then reports one
        /// line per service in a single message box. For each service it kills any process with the
        /// service's name and starts the service. Each service gets at most two attempts: its
        /// counter goes up at the start of a try, and a failure loops again unless the counter has
        /// reached 2. An unchecked box breaks out at once and leaves that service's text empty.
        /// </summary>
        private void btnStartService_Click(object sender, System.EventArgs e)
        {
            // Result lines for the summary box; each stays empty when its checkbox is off, which
            // shows as a blank line.
            string strTxtChart = string.Empty;
            string strTxtSampling = string.Empty;
            string strTxtAuto = string.Empty;
            try
            {
                // The gate below passes if the registry says "true" or this session already
                // configured (blnConfigure). If the key exists without a Configure value, ToString
                // throws and the outer catch logs and shows the error.
                strConfiguredOrNot = string.Empty;
                RegistryKey Registry_Configure = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\Configured");
                if (Registry_Configure != null)
                {
                    strConfiguredOrNot = Registry_Configure.GetValue("Configure").ToString();
                }

                if (strConfiguredOrNot == "true" || blnConfigure)
                {
                    try
                    {

                        // Wait cursor for the whole restart; the finally block further down puts
                        // it back even when an exception escapes.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // === Check if there is a local FENROTOR FlexReport Chart Service is Existed
                        ServiceController service = new ServiceController();
                        TimeSpan timeout = TimeSpan.FromSeconds(30);

                        //Start the FENROTOR FlexReport Chart Service Service
                        int Count1 = 0;
                        // Separate attempt counters per service: Count1 for chart, Count3 for auto
                        // chart, Count2 for sampling.
                        int Count2 = 0;
                        int Count3 = 0;
                        // Retry loop for the chart service; it ends on success, on the second
                        // failure, or at once if the box is unchecked.
                        while (true)
                        {
                            #region Chart
                            if (chkFENROTORFlexReportService.Checked == true)
                            {
                                try
                                {

                                    Count1 = Count1 + 1;
                                    // === Check if there is a local FENROTOR FlexReport Chart Service is Existed

                                    service.MachineName = ".";
                                    // The ServiceController created above is aimed at this service
                                    // on the local machine (".").
                                    service.ServiceName = @"FENROTOR FlexReport Chart Service";
                                    // Requests the Automatic start mode through
                                    // ServiceStartModeUpdate before the start attempt; an
                                    // exception from it counts as a failed attempt.
                                    ServiceStartModeUpdate(service.ServiceName, "Automatic");
                                    Process[] chartname;
                                    // Every process whose name matches the service name is killed,
                                    // with a 1 s pause after each, so no leftover instance is
                                    // running when the start request is sent.
                                    chartname = Process.GetProcessesByName(@"FENROTOR FlexReport Chart Service");
                                    foreach (Process chart in chartname)
                                    {
                                        Console.WriteLine(chart.ProcessName);
                                        chart.Kill();

                                        Thread.Sleep(1000);
                                    }
                                    // === Check if there is a local FENROTOR FlexReport Chart Service then will Start the service
                                    service.Start();
                                    // Start only sends the request; the 1.5 s sleep gives the
                                    // service time before the next step, and nothing here waits
                                    // for the Running state.
                                    Thread.Sleep(1500);
                                    strTxtChart = "FENROTOR FlexReport Chart Service: Started Successfully";
                                    // Success ends this loop; the auto chart loop follows whatever
                                    // the outcome here.
                                    break;
                                }
                                catch (Exception er)
                                {
                                    // The error text replaces any earlier attempt's text, so the
                                    // summary shows the last failure.
                                    strTxtChart = "FENROTOR FlexReport Chart Service: " + er.Message + " : Please try again";
                                    TrackErrorLog(@"FENROTOR FlexReport Chart Service", er.ToString());
                                    // Second failure stops retrying; after the first, the loop
                                    // runs the whole attempt again, including the process kill.
                                    if (Count1 == 2)
                                    {
                                        //Wait for 2 tiems
                                        break;
                                    }
                                }

                            }
                            else
                            {
                                // Unchecked: the chart service is skipped entirely.
                                break;
                            }
                            #endregion
                        }

                        // Retry loop for the auto chart service, with the same two-attempt rule
                        // counted by Count3.
                        while (true)
                        {


                            #region Auto chart
                            if (chkFENROTORAutoChartService.Checked == true)
                            {
                                try
                                {

                                    Count3 = Count3 + 1;
                                    // === Check if there is a local FENROTOR FlexReport Auto Chart Service is Existed
                                    service = new ServiceController();
                                    service.MachineName = ".";
                                    // A new ServiceController is created for this service instead
                                    // of reusing the chart one.
                                    service.ServiceName = @"FENROTOR FlexReport Auto Chart Service";
                                    Process[] Autoname;
                                    Autoname = Process.GetProcessesByName(@"FENROTOR FlexReport Auto Chart Service");
                                    foreach (Process Auto in Autoname)
                                    {
                                        Console.WriteLine(Auto.ProcessName);
                                        Auto.Kill();

                                        Thread.Sleep(1000);
                                    }
                                    // === Check if there is a local FENROTOR FlexReport Auto Chart Service then will Start the service
                                    service.Start();
                                    // Only a 1 s pause follows this start request.
                                    Thread.Sleep(1000);
                                    strTxtAuto = "FENROTOR FlexReport Auto Chart Service: Started Successfully";
                                    break;
                                }
                                catch (Exception er)
                                {
                                    strTxtAuto = "FENROTOR FlexReport Auto Chart Service: " + er.Message + " : Please try again";
                                    TrackErrorLog(@"FENROTOR FlexReport Auto Chart Service: ", er.ToString());
                                    // Second failure ends the auto chart attempts.
                                    if (Count3 == 2)
                                    {
                                        //Wait for 2 tiems
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                            #endregion
                        }

                        // Retry loop for the sampling service, counted by Count2.
                        while (true)
                        {
                            #region Sampling
                            if (chkFENROTORSamplingService.Checked == true)
                            {
                                try
                                {
                                    Count2 = Count2 + 1;
                                    // === Check if there is a local FENROTOR FlexReport Sampling Service is Existed
                                    service = new ServiceController();
                                    service.MachineName = ".";
                                    service.ServiceName = @"FENROTOR FlexReport Sampling Service";
                                    // dbExist starts false, so a skipped or failed size check
                                    // still leads to the restart below; blnEmpty is filled by the
                                    // same call.
                                    bool dbExist = false;
                                    bool blnEmpty = true;

                                    //check access database table is empty or not
                                    JalroLio.localhost.MyService FENROTORFlexReportService_localhost_MyService = new JalroLio.localhost.MyService();

                                    // Points the proxy at the address GetServiceURL returns for
                                    // this service key.
                                    FENROTORFlexReportService_localhost_MyService.Url = GetServiceURL("FlexReportService");
                                    string strMsg = string.Empty;
                                    // The size check runs only for Access; for SQL Server dbExist
                                    // stays false. Any exception from the call is swallowed, which
                                    // also leaves dbExist false.
                                    if (rdoAccess.Checked)
                                    {
                                        try
                                        {
                                            FENROTORFlexReportService_localhost_MyService.CheckAccessDBSize(ref strMsg, out dbExist, out blnEmpty);
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    // Old sampling processes are killed and the service is set to
                                    // Automatic and started only when dbExist is false; when true,
                                    // these steps are skipped and the success text below is still
                                    // set.
                                    if (!dbExist)
                                    {
                                        Process[] samplingname;
                                        samplingname = Process.GetProcessesByName(@"FENROTOR FlexReport Sampling Service");
                                        foreach (Process sampling in samplingname)
                                        {
                                            Console.WriteLine(sampling.ProcessName);
                                            sampling.Kill();
                                            Thread.Sleep(1000);
                                        }
                                        ServiceStartModeUpdate(service.ServiceName, "Automatic");
                                        // === Check if there is a local FENROTOR FlexReport Sampling Service then will Start the service

                                        service.Start();
                                        Thread.Sleep(1000);
                                    }
                                    strTxtSampling = "FENROTOR FlexReport Sampling Service: Started Successfully";

                                    break;
                                }
                                catch (Exception er)
                                {
                                    strTxtSampling = "FENROTOR FlexReport Sampling Service: " + er.Message + " : Please try again";
                                    TrackErrorLog(@"FENROTOR FlexReport Sampling Service: ", er.ToString());
                                    // Second failure ends the sampling attempts.
                                    if (Count2 == 2)
                                    {
                                        //Wait for 2 tiems
                                        break;
                                    }

                                }
                            }
                            else
                            {
                                break;
                            }

                            #endregion
                        }

                        // Short pause after the last start request before the summary appears.
                        Thread.Sleep(500);

                        //Display the message

                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        // Lines appear in chart, sampling, auto chart order. Per-service failures
                        // were caught inside the loops, so this point and the flag updates below
                        // are reached even when a service failed to start.
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, strTxtChart + "\n" + strTxtSampling + "\n" + strTxtAuto, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // Marks the session as configured and started, which btntestService_Click
                        // checks. The registry writes that follow need write access to HKLM; a
                        // failure there reaches the catch below with these flags already set.
                        blnConfigure = true;
                        blnStartService = true;
                        //Registry Writing
                        int iComi = cmbInterval.SelectedIndex;
                        // Stores the interval combo's selected index (not its text) as iPrecision;
                        // with nothing selected that index is -1.
                        RegistryKey FENROTOR_PreValue = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\PrecisionValue");
                        FENROTOR_PreValue.SetValue("iPrecision", iComi);
                        // iFirstSampling is set to 1 each time this path completes.
                        RegistryKey FENROTOR_FirstSampling = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\FirstSampling");
                        FENROTOR_FirstSampling.SetValue("iFirstSampling", 1);
                        // Reads the stored precision back through GetPrecisionValue after the
                        // writes.
                        GetPrecisionValue();
                    }
                    catch (Exception er)
                    {

                        // Reached for errors outside the per-service loops, such as the registry
                        // writes.
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, er.Message + " : Please try again", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    // Neither the registry value nor blnConfigure allows a start, so nothing is
                    // touched.
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "Press Configure first", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception er)
            {
                // Outer catch: logs through TrackErrorLog and shows the full exception text, stack
                // trace included.
                TrackErrorLog(@"btnStartService_Click", er.ToString());
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "btnStartService_Click :" + er.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }



        }

        /// <summary>
        /// Stops the three services by killing their processes by name, not through a
        /// ServiceController. Each service has its own try, so a failure on one does not block the
        /// others. A text is set only when a matching process was found or a lookup or kill threw.
        /// With no processes all three stay empty and the "No services were running" message is
        /// shown. The start flag blnStartService is left unchanged.
        /// </summary>
        private void btnStopService_Click(object sender, System.EventArgs e)
        {
            string strTxt = string.Empty;
            string Txt1 = string.Empty;
            string Txt2 = string.Empty;

            //Stop the FENROTOR FlexReport Chart Service Service
            try
            {
                Process[] chartname;
                chartname = Process.GetProcessesByName(@"FENROTOR FlexReport Chart Service");
                foreach (Process chart in chartname)
                {
                    // Kill ends the process at once, with no service stop request; the text is
                    // rewritten per process, so two matches still give one line.
                    chart.Kill();
                    strTxt = "FENROTOR FlexReport Chart: Service stopped";
                }
            }
            catch (Exception er)
            {
                // Any exception from the lookup or a kill replaces the line with its message, and
                // processes after the failing one are not tried.
                strTxt = "FENROTOR FlexReport Chart Service: " + er.Message + " : Please try again";
            }

            //Stop the FENROTOR FlexReport Sampling Service Service
            try
            {
                Process[] samplingname;
                samplingname = Process.GetProcessesByName(@"FENROTOR FlexReport Sampling Service");
                foreach (Process sampling in samplingname)
                {
                    sampling.Kill();
                    Txt1 = "FENROTOR FlexReport Sampling Service: Service stopped";
                }
            }
            catch (Exception er)
            {
                // Same pattern as the chart block: an error message replaces the sampling line.
                Txt1 = "FENROTOR FlexReport Sampling Service: " + er.Message + " : Please try again";
            }
            //Stop the FENROTOR FlexReport Auto Chart Service
            try
            {
                Process[] Autoname;
                Autoname = Process.GetProcessesByName(@"FENROTOR FlexReport Auto Chart Service");
                foreach (Process Auto in Autoname)
                {
                    Auto.Kill();
                    Txt2 = "FENROTOR FlexReport Auto Chart Service: Service stopped";
                }
            }
            catch (Exception er)
            {
                // Same pattern for the auto chart processes.
                Txt2 = "FENROTOR FlexReport Auto Chart Service: " + er.Message + " : Please try again";
            }

            //Display the Message

            if (strTxt + Txt1 + Txt2 != "")
            {
                // Empty parts still keep their newline, so a service with no running process shows
                // as a blank line.
                DevComponents.DotNetBar.MessageBoxEx.Show(this, strTxt + "\n" + Txt1 + "\n" + Txt2, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "No services were running", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Restores the default cursor at the end of the handler.
            try
            {
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }
        #endregion

        #region Test Button

        #region Test Connection Button
        /// <summary>
        /// Reads the connection string for the chosen database type from the chart service's
        /// .config file next to this executable and opens it. For SQL Server it also checks that
        /// the login holds SELECT, UPDATE, INSERT and DELETE on the database. The outcome sets
        /// blnTestDBCon, which btntestService_Click requires. Any successful open also sets
        /// blnConfigure and blnStartService.
        /// </summary>
        private void btnTestConnection_Click(object sender, System.EventArgs e)
        {
            strConfiguredOrNot = string.Empty;
            RegistryKey Registry_Configure = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\Configured");
            try
            {
                if (Registry_Configure != null)
                {
                    strConfiguredOrNot = Registry_Configure.GetValue("Configure").ToString();
                }

                if (blnConfigure || strConfiguredOrNot == "true")
                {

                    XmlDocument doc = new XmlDocument();
                    // The path is built from BaseDirectory, so the chart service executable's
                    // config must sit in the same folder; a missing file throws into the outer
                    // catch, which logs it.
                    doc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe" + ".config");

                    // Starts with the Access entry so item is set even if no branch below matches.
                    // A missing add element leaves item null, and the attribute read then throws
                    // into the outer catch.
                    XmlNode item = doc.SelectSingleNode("configuration//connectionStrings//add[@name='ConnectionstringAccess']");
                    if (rdoAccess.Checked)
                    {
                        item = doc.SelectSingleNode("configuration//connectionStrings//add[@name='ConnectionstringAccess']");
                    }
                    else if (rdoSqlServer.Checked && optSQL.Checked)
                    {
                        // SQL Server with SQL authentication reads the ConnectionStringServer
                        // entry.
                        item = doc.SelectSingleNode("configuration//connectionStrings//add[@name='ConnectionStringServer']");
                    }
                    else if (rdoSqlServer.Checked && OptWindows.Checked)
                    {
                        // SQL Server with Windows authentication reads the Connectionstring entry.
                        item = doc.SelectSingleNode("configuration//connectionStrings//add[@name='Connectionstring']");
                    }

                    // Kept in the _connectionString field, so the value stays on the form after
                    // this handler returns.
                    _connectionString = item.Attributes["connectionString"].Value;

                    //try open the connection

                    try
                    {

                        string strinformation = string.Empty;
                        // Access gets no permission check, so it keeps this true.
                        bool permissionOk = true;
                        if (rdoAccess.Checked)
                        {
                            // Only Open is tested for Access; a failure throws to the catch near
                            // the end of this method and shows its message.
                            OleDbConnection conn = new OleDbConnection(_connectionString);
                            conn.Open();
                            strinformation = "Database Connection Succeeded";
                        }
                        else
                        {
                            // The Access path field is cleared when testing SQL Server.
                            txtmdbPath.Text = "";
                            SqlConnection conn = new SqlConnection(_connectionString);
                            conn.Open();
                            // Open either succeeds or throws, so this is true whenever reached. A
                            // failed Open goes to the generic catch and skips the specific
                            // messages below.
                            if (conn.State == System.Data.ConnectionState.Open)
                            {
                                try
                                {
                                    // fn_my_permissions(NULL, 'DATABASE') returns the current
                                    // login's effective permissions on the connected database, one
                                    // row per permission_name.
                                    SqlCommand cmd = new SqlCommand("select * from fn_my_permissions(NULL, 'DATABASE') order by subentity_name, permission_name", conn);
                                    cmd.CommandType = CommandType.Text;
                                    SqlDataAdapter adapter = new SqlDataAdapter();
                                    adapter.SelectCommand = cmd;
                                    DataTable dt = new DataTable();
                                    adapter.Fill(dt);
                                    // Builds a readable list of missing rights. Example with all
                                    // four missing: "Read", then "Read,Write", unchanged after
                                    // INSERT because Write is already present, then "Read,Write
                                    // and Delete".
                                    if (dt.Select("permission_name='SELECT'").Length == 0)
                                    {
                                        permissionOk = false;
                                        strinformation = "Read";
                                    }
                                    if (dt.Select("permission_name='UPDATE'").Length == 0)
                                    {
                                        permissionOk = false;
                                        if (!string.IsNullOrEmpty(strinformation))
                                        {
                                            strinformation += ",";
                                        }
                                        strinformation += "Write";
                                    }
                                    // INSERT and UPDATE both map to "Write", and the IndexOf test
                                    // keeps it from appearing twice; missing only INSERT gives
                                    // "Write".
                                    if (dt.Select("permission_name='INSERT'").Length == 0)
                                    {
                                        permissionOk = false;
                                        if (string.IsNullOrEmpty(strinformation))
                                        {
                                            strinformation = "Write";
                                        }
                                        else
                                        {
                                            if (strinformation.IndexOf("Write") < 0)
                                            {
                                                strinformation += ",Write";
                                            }
                                        }
                                    }
                                    // DELETE is joined with " and ", e.g. missing only SELECT and
                                    // DELETE gives "Read and Delete".
                                    if (dt.Select("permission_name='DELETE'").Length == 0)
                                    {
                                        permissionOk = false;
                                        if (!string.IsNullOrEmpty(strinformation))
                                        {
                                            strinformation += " and ";
                                        }
                                        strinformation += "Delete";
                                    }
                                }
                                catch (Exception er)
                                {
                                    // Matches known SQL error wording in upper case to show a more
                                    // specific hint; any other error shows its own message.
                                    if (er.Message.ToUpper().ToString().Trim().Contains("SERVER WAS NOT FOUND OR WAS NOT ACCESSIBLE"))
                                    {
                                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "The SQL server was not found or was not accessible.\n Verify that the instance name and credentials are correct", "FENROTOR FlexReport Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                                    }
                                    else if (er.Message.ToUpper().ToString().Trim().Contains("LOGIN FAILED FOR USER"))
                                    {
                                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "The SQL user has no rights to access the Database.\n Make sure you have grant ‘sysadmin’ role to it", "FENROTOR FlexReport Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                                    }
                                    else
                                    {
                                        DevComponents.DotNetBar.MessageBoxEx.Show(this, er.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                        }
                        // Example: with "Read,Write and Delete" missing the box reads "Database
                        // connection succeeded, but there is no Permission to Read,Write and
                        // Delete the data for this User." blnTestDBCon stays false, so Test
                        // Service will refuse to go on.
                        if (!permissionOk)
                        {
                            strinformation = "there is no Permission to " + strinformation + " the data for this User.";
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, "Database connection succeeded, but " + strinformation, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            blnConfigure = true;
                            blnStartService = true;
                            blnTestDBCon = false;
                        }
                        else
                        {
                            // All four rights present, or an Access file that opened: the only
                            // path that sets blnTestDBCon true.
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, "Database Connection Succeeded", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            blnConfigure = true;
                            blnStartService = true;
                            blnTestDBCon = true;
                        }

                    }
                    catch (Exception er)
                    {

                        // Open failures and other errors after the connection string was read land
                        // here, with no flag changes.
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, er.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Not configured yet, so no connection is attempted.
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "Press Configure first", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception er)
            {
                // Catches config-file and missing-node errors from the steps before the connection
                // attempt, and logs them.
                TrackErrorLog(@"btnTestConnection_Click", er.ToString());
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "btnTestConnection_Click" + er.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Test Service Button
        /// <summary>
        /// Checks the web service and, when the sampling box is on, that the sampling service is
        /// not stopped. Three gates are passed in order, each with its own prompt: configured (flag
        /// or registry), blnStartService, then blnTestDBCon. Any exception inside shows one generic
        /// message, whether it comes from the proxy call or from querying a service that is not
        /// installed.
        /// </summary>
        private void btntestService_Click(object sender, System.EventArgs e)
        {
            strConfiguredOrNot = string.Empty;
            RegistryKey Registry_Configure = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\Configured");
            if (Registry_Configure != null)
            {
                strConfiguredOrNot = Registry_Configure.GetValue("Configure").ToString();
            }
            // Set before any gate, so it records the attempt even when a gate refuses.
            blnTestServiceConnection = true;
            if (blnConfigure || strConfiguredOrNot == "true")
            {
                if (blnStartService)
                {
                    if (blnTestDBCon)
                    {

                        try
                        {
                            // Requires a file with the configurator's config name in the base
                            // directory before the service is called.
                            string sDirectory = AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Service Configurator.exe.config";
                            if (File.Exists(@sDirectory))
                            {
                              
                                JalroLio.localhost.MyService zScheduleWebService = new JalroLio.localhost.MyService();
                                zScheduleWebService.Url = GetServiceURL("FlexReportService");
                                // testcontract is the call that shows the web service answers; an
                                // exception from it goes to the catch below.
                                zScheduleWebService.testcontract();
                                if (chkFENROTORSamplingService.Checked)
                                {
                                    ServiceController service = new ServiceController();
                                    service.MachineName = ".";
                                    service.ServiceName = @"FENROTOR FlexReport Sampling Service";
                                    // Only the Stopped state is refused; other states such as
                                    // Running or StartPending count as success.
                                    if (service.Status.Equals(ServiceControllerStatus.Stopped))
                                    {
                                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please start the Services before testing.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                        return;
                                    }

                                }
                                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Services Connection Succeeded", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                DevComponents.DotNetBar.MessageBoxEx.Show(this, "FENROTOR FlexReport Service Configurator.exe.config file not exist in installed path.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        catch
                        {
                            // Every exception gets this same message, whatever its cause.
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please start the Services before testing. The remote name could not be resolved: 'localHost'", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }


                    }
                    else
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please test the connection before start the services engine ", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return;
                    }

                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please start the services before testing the connection", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Press Configure first", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion


        #endregion

        #region Cancel Button
        /// <summary>
        /// Close raises FormClosing, so SetPortNo still runs on this path.
        /// </summary>
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region FormClosing Event
        private void UpdateAppConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes the closing arguments to SetPortNo on every close, however the form is
            // closed.
            SetPortNo(e);

        }
        #endregion



        #region Connection Type checked change event
        /// <summary>
        /// WinForms raises CheckedChanged on both check and uncheck, and this handler sets the SQL
        /// layout without reading rdoSqlServer.Checked. The SQL group is enabled and the fields are
        /// filled according to the authentication option.
        /// </summary>
        private void rdoSqlServer_CheckedChanged(object sender, System.EventArgs e)
        {
            GrpAccess.Enabled = false;
            GrpSql.Enabled = true;
            // Clearing the path first means ReadConfigValue gets an empty string in both branches
            // below.
            txtmdbPath.Text = "";
            if (optSQL.Checked)
            {
                txtUserID.Enabled = true;
                txtPassword.Enabled = true;

                // Fills UClass's SQL fields, which are then copied into the server, database, user
                // and password boxes.
                UClass.ReadConfigValue(txtmdbPath.Text);               
                txtmdbPath.Text = "";
                // ToString on these fields throws if ReadConfigValue left one of them null.
                cmbDataServer.Text = UClass.strSqlServerName.ToString();
                cmbDBName.Text = UClass.strSqlDatabase.ToString();
                txtUserID.Text = UClass.strSqlUserId.ToString();
                txtPassword.Text = UClass.strSqlPassword.ToString();
                
            }
            // Windows authentication: user and password are disabled and blanked, and server and
            // database come from UClass's Windows fields.
            if (OptWindows.Checked)
            {
                txtUserID.Enabled = false;
                txtPassword.Enabled = false;
                UClass.ReadConfigValue(txtmdbPath.Text);
                txtUserID.Text = "";
                txtPassword.Text = "";
                txtmdbPath.Text = "";
                cmbDataServer.Text = UClass.strSqlWindowServerName.ToString();
                cmbDBName.Text = UClass.strSqlWindowDatabse.ToString();
            }
        }

        /// <summary>
        /// Switches to the Access layout. It uses UClass.strThird as the .mdb path only when that
        /// file exists, and otherwise falls back to the default file under Program Files. The SQL
        /// fields are all blanked.
        /// </summary>
        private void rdoAccess_CheckedChanged(object sender, System.EventArgs e)
        {
            GrpAccess.Enabled = true;
            GrpSql.Enabled = false;
            UClass.ReadConfigValue(txtmdbPath.Text);
            if (File.Exists(UClass.strThird))
            {
                txtmdbPath.Text = UClass.strThird;
            }
            else
            {
                // SpecialFolder.ProgramFiles follows the process bitness, so a 32-bit process gets
                // the x86 folder on 64-bit Windows.
                txtmdbPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\FENROTOR World\FENROTOR FlexReport\FENROTORFlexReport.NET.mdb";
            }
            cmbDataServer.Text = "";
            cmbDBName.Text = "";
            txtUserID.Text = "";
            txtPassword.Text = "";
        }

        /// <summary>
        /// Decides only by OptWindows.Checked, with the same branches as OptWindows_CheckedChanged,
        /// so either handler leaves the fields matching the Windows option.
        /// </summary>
        private void optSQL_CheckedChanged(object sender, System.EventArgs e)
        {
            if (OptWindows.Checked)
            {
                txtUserID.Enabled = false;
                txtPassword.Enabled = false;
                // The current Access path text is passed to ReadConfigValue before being cleared.
                UClass.ReadConfigValue(txtmdbPath.Text);
                txtUserID.Text = "";
                txtPassword.Text = "";
                txtmdbPath.Text = "";
                cmbDataServer.Text = UClass.strSqlWindowServerName.ToString();
                cmbDBName.Text = UClass.strSqlWindowDatabse.ToString();
            }
            else
            {
                txtUserID.Enabled = true;
                txtPassword.Enabled = true;

                UClass.ReadConfigValue(txtmdbPath.Text);
                txtmdbPath.Text = "";
                cmbDataServer.Text = UClass.strSqlServerName.ToString();
                cmbDBName.Text = UClass.strSqlDatabase.ToString();
                txtUserID.Text = UClass.strSqlUserId.ToString();
                txtPassword.Text = UClass.strSqlPassword.ToString();
                
            }
        }

        /// <summary>
        /// Same test and same field updates as optSQL_CheckedChanged, keyed on OptWindows.Checked.
        /// </summary>
        private void OptWindows_CheckedChanged(object sender, System.EventArgs e)
        {
            if (OptWindows.Checked)
            {
                txtUserID.Enabled = false;
                txtPassword.Enabled = false;
                UClass.ReadConfigValue(txtmdbPath.Text);
                txtUserID.Text = "";
                txtPassword.Text = "";
                txtmdbPath.Text = "";
                cmbDataServer.Text = UClass.strSqlWindowServerName.ToString();
                cmbDBName.Text = UClass.strSqlWindowDatabse.ToString();
            }
            else
            {
                txtUserID.Enabled = true;
                txtPassword.Enabled = true;

                UClass.ReadConfigValue(txtmdbPath.Text);
                txtmdbPath.Text = "";
                cmbDataServer.Text = UClass.strSqlServerName.ToString();
                cmbDBName.Text = UClass.strSqlDatabase.ToString();
                txtUserID.Text = UClass.strSqlUserId.ToString();
                txtPassword.Text = UClass.strSqlPassword.ToString();


            }
        }
     

        #endregion

        #region Open file Ok event
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // FileOk fires when the user confirms a file; its path replaces the box text.
            txtmdbPath.Text = openFileDialog1.FileName.ToString();

        }
        #endregion

        #region Combo box event

        private void cmbProcessPriority_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Keeps the selected index (0-based, -1 when nothing is selected) in iProcPriority for
            // later use.
            iProcPriority = cmbProcessPriority.SelectedIndex;
        }

        private void cmbDataServer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A different server drops the previous server's database list; btnConnectServer_Click
            // refills it.
            cmbDBName.Items.Clear();
        }
        #endregion

        #region Refresh Server Button

        /// <summary>
        /// Fills the server combo with the local default instance, when one is registered, and
        /// every server and server\instance name found by network enumeration, without duplicates.
        /// Any failure is swallowed and leaves the combo as it was, since the data source is
        /// assigned last.
        /// </summary>
        private void btnRefreshServer_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // GetDataSources queries the network and blocks until it finishes, which can take
                // seconds under the wait cursor.
                DataTable dtlTximoSource = SqlDataSourceEnumerator.Instance.GetDataSources();

                // One slot per row plus one; j moves one slot per row, so it never runs past the
                // end.
                string[] strArraySource = new string[dtlTximoSource.Rows.Count + 1];


                // Length is at least 1, so this branch always runs.
                if (strArraySource.Length > 0)
                {

                    String strLocalServer = System.Environment.MachineName.ToString();

                    String strServerName = String.Empty;

                    // A value named MSSQLSERVER under Instance Names\SQL marks a local default
                    // instance, which is listed by the bare machine name.
                    RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", false);
                    if (regKey != null)
                    {
                        foreach (string strSubKey in regKey.GetValueNames())
                        {
                            if (strSubKey == "MSSQLSERVER")
                            {
                                strServerName = strLocalServer;
                            }
                        }
                    }




                    int j = 0;

                    // Slot 0 holds the local name only until the first row's ServerName overwrites
                    // it; by then the name is already in d.
                    strArraySource[0] = strServerName;

                    // d is used only for its keys, to drop duplicate names.
                    Dictionary<string, string> d = new Dictionary<string, string>();

                    if (strServerName != String.Empty)
                    {
                        d.Add(@strServerName, "");
                    }
                    foreach (DataRow dr in dtlTximoSource.Rows)
                    {
                        foreach (DataColumn dc in dtlTximoSource.Columns)
                        {
                            // Only ServerName and InstanceName are used. The result relies on
                            // ServerName being visited before InstanceName in each row, so the
                            // instance is joined to that row's server.
                            if (dc.ColumnName == "InstanceName" || dc.ColumnName == "ServerName")
                            {

                                // Example: rows (HOSTA, "") and (HOSTB, "SQLEXPRESS") add HOSTA,
                                // then HOSTB and HOSTB\SQLEXPRESS, while j goes 0 → 1 → 2.
                                if (dc.ColumnName == "InstanceName")
                                {
                                    if (dr[dc].ToString() != "")
                                    {
                                        if (!d.ContainsKey(@"" + strArraySource[j] + "\\" + dr[dc].ToString()))
                                        {
                                            d.Add(strArraySource[j] + "\\" + dr[dc].ToString(), "");
                                        }

                                    }
                                    // j advances once per row at its InstanceName column, even
                                    // when the instance is empty.
                                    j = j + 1;

                                }
                                else
                                {
                                    // The assignment inside the condition stores this row's server
                                    // in slot j before the duplicate check.
                                    if (!d.ContainsKey(@"" + (strArraySource[j] = dr[dc].ToString())))
                                    {
                                        d.Add(@"" + (strArraySource[j] = dr[dc].ToString()), "");
                                    }
                                }
                            }
                        }
                    }

                    // The collected keys become the combo's data source, replacing its items.
                    cmbDataServer.DataSource = d.Keys.ToArray();

                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch
            {

            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Lists the user databases on the chosen server. It connects to master with Windows or SQL
        /// authentication, fills cmbDBName and selects the first entry.
        /// </summary>
        private void btnConnectServer_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // With no server name there is nothing to connect to, so the handler stops here.
                if (cmbDataServer.Text == string.Empty)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Please select Server Name");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }

                String strConn = string.Empty;
                if (OptWindows.Checked)
                {
                    // Integrated Security uses the current Windows account, so user ID and
                    // password are not sent.
                    strConn = @"" + "server=" + cmbDataServer.Text.Trim() + ";" + "Initial Catalog=master" + ";" + "Integrated Security=true;";
                }
                else
                {
                    // User ID and password are trimmed, so leading or trailing spaces in a
                    // password are lost.
                    strConn = @"" + "server=" + cmbDataServer.Text.Trim() + ";" + "Initial Catalog=master" + ";" + "user id=" +
                                txtUserID.Text.Trim() + ";pwd=" + txtPassword.Text.Trim() + ";" + "Integrated Security=false;";
                }

                // Cleared before connecting, so a failed connection leaves the list empty.
                cmbDBName.Items.Clear();

                SqlConnection conn = new SqlConnection(strConn);

                conn.Open();
                // dbid > 4 leaves out the four system databases (master, tempdb, model, msdb).
                SqlCommand cmdUser = new SqlCommand("SELECT [name] FROM sysdatabases WHERE dbid > 4", conn);
                SqlDataReader readerUser = cmdUser.ExecuteReader();

                while (readerUser.Read())
                {
                    cmbDBName.Items.Add(readerUser["name"].ToString());
                }

                // Selects the first database when any were found; otherwise nothing is selected.
                if (cmbDBName.Items.Count > 0)
                {
                    cmbDBName.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {

                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Any failure, from connecting or reading, shows its message under the SQL
                // authentication title.
                DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "SQL Authetication", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

        #endregion
    }
}
