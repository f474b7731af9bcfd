/*
 * Helper members of the configurator form. They read and write this tool's XML config and the Auto
 * Chart service's config, set service start modes and sampling flags in the local machine
 * registry, build and link an Access temp database through ADOX, clear sampled rows, and save or
 * test mail settings. All input comes from the form's controls. Most failures are caught and
 * appended to a log file beside the executable. The sampling buttons act only by writing registry
 * values, so the order of those writes matters.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using Microsoft.Win32;

namespace UpdateConfig
{
    public partial class UpdateAppConfig : Office2007Form
    {
        #region Helpers
        /// <summary>
        /// Appends a line to the configurator's log file beside the exe.
        /// </summary>
        private void TrackErrorLog(string strMethod, string strMessage)
        {
            // Each call opens the file, appends and closes it, creating the file if it is missing,
            // so earlier lines survive a crash. DateTime.Now is formatted with the current
            // culture, so the date format in the log follows the machine's regional settings.
            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Service Configurator.log", DateTime.Now + " " + strMethod + ": " + strMessage + Environment.NewLine);
        }

        /// <summary>
        /// Reads the URL of a service ("FlexReportService" or "AutoChartService") from this tool's config.
        /// </summary>
        private string GetServiceURL(string strService)
        {
            XmlDocument doc = new XmlDocument();
            // The path is fixed relative to the base directory, so the config must sit beside the
            // executable. A missing file throws from Load.
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Service Configurator.exe.config");
            // The setting name is a fixed prefix joined to strService, so the argument must match
            // the suffix exactly. If no node matches, SelectSingleNode returns null and reading
            // InnerText throws a NullReferenceException.
            return doc.SelectSingleNode("//applicationSettings/JalroLio.Properties.Settings/setting[@name='FENROTOR" + strService + "']/value").InnerText;
        }

        /// <summary>
        /// On a fresh install this tool's service URLs start from the same defaults as the client's.
        /// </summary>
        private void SetServiceURL()
        {
            // The two defaults differ only in port: 2000 for the client test value and 2001 for
            // the Auto Chart value. SetPortNo later writes the same two settings in the same
            // host:port form.
            UClass.SetClientTestValue("localhost:2000");
            UClass.SetAutoServicePortValueToConfigurator("localhost:2001");
        }

        /// <summary>
        /// On closing after an install run, the ports chosen by the scan are kept in this tool's config,
        /// where the next run reads them back.
        /// </summary>
        private void SetPortNo(FormClosingEventArgs e)
        {
            // The ports are saved only when Program.strInstall holds text; otherwise the stored
            // URLs are left untouched. Each value is the host and port joined by a colon, so
            // "localhost" and "2000" give "localhost:2000".
            if (!Program.strInstall.Equals(string.Empty))
            {
                UClass.SetClientTestValue(txtIPAddress.Text + ":" + txtPort.Text);
                UClass.SetAutoServicePortValueToConfigurator(txtIPAddress.Text + ":" + txtAutoChartPort.Text);
            }
        }

        /// <summary>
        /// Waits up to the timeout for a starting or stopping service to settle.
        /// </summary>
        private void ServiceStatus(ServiceController service, TimeSpan timeout)
        {
            // Only the two pending states are waited on; a service already Running or Stopped
            // returns at once. WaitForStatus throws System.ServiceProcess.TimeoutException if the
            // target state is not reached within the timeout, and this method does not catch it.
            if (service.Status == ServiceControllerStatus.StartPending)
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            else if (service.Status == ServiceControllerStatus.StopPending)
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
        }

        /// <summary>
        /// Both buttons are enabled together; nothing here checks what state the services are
        /// actually in.
        /// </summary>
        private void EnableServicestartButtons()
        {
            btnStartService.Enabled = true;
            btnStopService.Enabled = true;
        }

        /// <summary>
        /// Sets the start mode ("Automatic", "Manual", "Disabled") of a service: its Start value under the
        /// key the service manager keeps for it, which the load reads back. A service not registered is left.
        /// </summary>
        private void ServiceStartModeUpdate(string strServiceName, string strStartMode)
        {
            // Opening the key for writing needs rights to change HKLM; without them the call
            // throws, and the check box handlers catch and log that. A service that is not
            // installed gives null, and the null-conditional call then skips the write.
            using (RegistryKey service = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + strServiceName, true))
            {
                // The mode's position in the array plus 2 gives the service manager's start code:
                // Automatic 0 + 2 = 2, Manual 1 + 2 = 3, Disabled 2 + 2 = 4.
                service?.SetValue("Start", Array.IndexOf(new[] { "Automatic", "Manual", "Disabled" }, strStartMode) + 2);
            }
        }

        /// <summary>
        /// Turns the saved interval index (iPrecision) into minutes, as the SamplingInterval table
        /// stores them, for the sampling service (PrecisionMinute).
        /// </summary>
        private void GetPrecisionValue()
        {
            // There are fourteen choices, and the saved combo box index picks one: index 10 gives
            // 15 minutes and index 13 gives 60. An index outside 0 to 13 throws
            // IndexOutOfRangeException, which the sampling button's handler catches and reports.
            int[] iMinutes = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20, 30, 60 };
            RegistryKey FENROTOR_PreValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\PrecisionValue");
            // Convert.ToInt32 turns a missing value, returned as null, into 0, which selects 1
            // minute.
            int iPrecision = Convert.ToInt32(FENROTOR_PreValue.GetValue("iPrecision"));
            // CreateSubKey opens the key if it already exists, so repeated runs overwrite
            // PrecisionMinute instead of failing.
            RegistryKey FENROTOR_PreMinute = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\PrecisionMinute");
            FENROTOR_PreMinute.SetValue("PrecisionMinute", iMinutes[iPrecision]);
        }
        #endregion

        #region Access temp database
        /// <summary>
        /// Creates the "-temp.mdb" beside the Access database (ADOX) with the tables the sampling
        /// service writes and this tool reads.
        /// </summary>
        private bool CreateTempDatabase(string strMdbPath)
        {
            try
            {
                // The temp file name is the Access path with ".mdb" replaced, so C:\Data\Log.mdb
                // gives C:\Data\Log-temp.mdb. The other methods derive the same name in the same
                // way.
                string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strMdbPath.Replace(".mdb", "-temp.mdb");
                // ADOX is reached by ProgID through late binding, so no interop assembly is
                // referenced. With the true argument, GetTypeFromProgID throws when the ProgID is
                // not registered, and the catch logs it.
                dynamic catalog = Activator.CreateInstance(Type.GetTypeFromProgID("ADOX.Catalog", true));
                // Create makes the empty database file and fails if that file already exists, so a
                // second call logs the error and returns false.
                catalog.Create(strConn);
                using (OleDbConnection conn = new OleDbConnection(strConn))
                {
                    conn.Open();
                    // btnClearTempDB_Click deletes from this table and
                    // CreateLinkUserDetailedLogTemp links it by this exact name, so renaming it
                    // here means changing both.
                    new OleDbCommand("CREATE TABLE UserDetailedLogTemp (ServerName TEXT(255), UserName TEXT(255), UserHost TEXT(255), AppName TEXT(255), DateField DATETIME, LingerValue INTEGER, Licenses INTEGER, ID INTEGER)", conn).ExecuteNonQuery();
                    new OleDbCommand("CREATE TABLE SamplingInterval (SamplingInterval INTEGER)", conn).ExecuteNonQuery();
                }
                // The method returns true only after both tables exist. Any failure returns false,
                // including one that leaves a half-built file.
                return true;
            }
            catch (Exception ex)
            {
                TrackErrorLog("CreateTempDatabase", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Links UserDetailedLogTemp of the temp database into the Access database (ADOX). A link
        /// already there makes the append fail, which is only logged.
        /// </summary>
        private void CreateLinkUserDetailedLogTemp(string strMdbPath)
        {
            try
            {
                dynamic catalog = Activator.CreateInstance(Type.GetTypeFromProgID("ADOX.Catalog", true));
                // This catalog connects to the main database, not the temp file, so the link is
                // stored inside the main file.
                catalog.ActiveConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strMdbPath;
                dynamic table = Activator.CreateInstance(Type.GetTypeFromProgID("ADOX.Table", true));
                table.Name = "UserDetailedLogTemp";
                table.ParentCatalog = catalog;
                // These three Jet provider properties turn the appended table into a link. The
                // data source is the temp file, derived as in CreateTempDatabase, and the remote
                // name is the table inside it, so both must stay in step with that method.
                table.Properties["Jet OLEDB:Link Datasource"].Value = strMdbPath.Replace(".mdb", "-temp.mdb");
                table.Properties["Jet OLEDB:Remote Table Name"].Value = "UserDetailedLogTemp";
                table.Properties["Jet OLEDB:Create Link"].Value = true;
                catalog.Tables.Append(table);
            }
            catch (Exception ex)
            {
                TrackErrorLog("CreateLinkUserDetailedLogTemp", ex.ToString());
            }
        }
        #endregion

        #region Service check boxes
        // A ticked box sets the service to start automatically, an unticked one disables it; Load
        // reads the same setting back (Start value 4 is Disabled).
        private void chkFENROTORFlexReportService_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler names its service exactly as registered. A different name makes
            // OpenSubKey return null, and the change is skipped without any message.
            try { ServiceStartModeUpdate("FENROTOR FlexReport Chart Service", chkFENROTORFlexReportService.Checked ? "Automatic" : "Disabled"); }
            catch (Exception ex) { TrackErrorLog("chkFENROTORFlexReportService_CheckedChanged", ex.ToString()); }
        }

        private void chkFENROTORSamplingService_CheckedChanged(object sender, EventArgs e)
        {
            try { ServiceStartModeUpdate("FENROTOR FlexReport Sampling Service", chkFENROTORSamplingService.Checked ? "Automatic" : "Disabled"); }
            catch (Exception ex) { TrackErrorLog("chkFENROTORSamplingService_CheckedChanged", ex.ToString()); }
        }

        private void chkFENROTORAutoChartService_CheckedChanged(object sender, EventArgs e)
        {
            try { ServiceStartModeUpdate("FENROTOR FlexReport Auto Chart Service", chkFENROTORAutoChartService.Checked ? "Automatic" : "Disabled"); }
            catch (Exception ex) { TrackErrorLog("chkFENROTORAutoChartService_CheckedChanged", ex.ToString()); }
        }
        #endregion

        #region Sampling buttons
        /// <summary>
        /// Asks the sampling service to sample all records: saves the interval and sets FirstSampling.
        /// </summary>
        private void btnSamplingAllRecord_Click(object sender, EventArgs e)
        {
            try
            {
                // iPrecision is written before GetPrecisionValue runs, because that method reads
                // it back to compute PrecisionMinute. Reversing the order would convert the
                // previous run's index instead.
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\PrecisionValue").SetValue("iPrecision", cmbInterval.SelectedIndex);
                // A value of 1 raises the sampling request flag; btnStopSampling_Click writes 0 to
                // the same value.
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\FirstSampling").SetValue("iFirstSampling", 1);
                GetPrecisionValue();
                // The progress bar and buttons change only after every registry write has
                // succeeded. On an exception they keep their previous state.
                itemProgressBar.Visible = true;
                btnSamplingAllRecord.Enabled = false;
                btnStopSampling.Enabled = true;
            }
            catch (Exception ex)
            {
                TrackErrorLog("btnSamplingAllRecord_Click", ex.ToString());
                MessageBoxEx.Show(this, "btnSamplingAllRecord_Click :" + ex.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnStopSampling_Click(object sender, EventArgs e)
        {
            // This writes 0 to the flag the start button sets to 1, then returns the progress bar
            // and both buttons to their idle state.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\FirstSampling").SetValue("iFirstSampling", 0);
            itemProgressBar.Visible = false;
            btnSamplingAllRecord.Enabled = true;
            btnStopSampling.Enabled = false;
        }

        /// <summary>
        /// Empties UserDetailedLogTemp, the sampled data, in the SQL database or the Access temp file.
        /// </summary>
        private void btnClearTempDB_Click(object sender, EventArgs e)
        {
            try
            {
                // An enabled SQL group box means SQL Server holds the sampled data; otherwise the
                // Access temp file beside txtmdbPath is used.
                if (GrpSql.Enabled)
                {
                    SqlConnectionStringBuilder connBuilder = new SqlConnectionStringBuilder();
                    connBuilder.DataSource = cmbDataServer.Text;
                    connBuilder.InitialCatalog = cmbDBName.Text;
                    // With optSQL checked, the typed user name and password are used for SQL
                    // authentication. Unchecked means Windows integrated security, and no
                    // credentials are set.
                    connBuilder.IntegratedSecurity = !optSQL.Checked;
                    if (optSQL.Checked)
                    {
                        connBuilder.UserID = txtUserID.Text;
                        connBuilder.Password = txtPassword.Text;
                    }
                    using (SqlConnection conn = new SqlConnection(connBuilder.ConnectionString))
                    {
                        conn.Open();
                        // The delete has no WHERE clause, so every sampled row goes while the
                        // table itself stays.
                        new SqlCommand("delete from UserDetailedLogTemp", conn).ExecuteNonQuery();
                    }
                }
                else
                {
                    // The temp path is derived from txtmdbPath exactly as CreateTempDatabase
                    // derives it, so both reach the same file.
                    using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtmdbPath.Text.Replace(".mdb", "-temp.mdb")))
                    {
                        conn.Open();
                        new OleDbCommand("delete from UserDetailedLogTemp", conn).ExecuteNonQuery();
                    }
                }
                itemProgressBar.Visible = false;
                MessageBoxEx.Show(this, "Sampled data cleared.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                TrackErrorLog("btnClearTempDB_Click", ex.ToString());
                MessageBoxEx.Show(this, "btnClearTempDB_Click :" + ex.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region Email
        /// <summary>
        /// Opening the Email tab loads the Auto Chart service's mail settings into the fields.
        /// </summary>
        private void sTabConfig_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // The handler runs on every tab change, and only the config2 tab gets past this check.
            // Each visit reloads the fields, which overwrites any unsaved edits.
            if (e.NewValue != config2)
                return;
            try
            {
                XmlDocument doc = new XmlDocument();
                // The Auto Chart service's config is expected in this tool's own base directory.
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Auto Chart Service.exe.config");
                // The path matches only an smtp element under
                // configuration/system.net/mailSettings, the layout .NET uses for default mail
                // settings. Without that element the mail fields keep their current text.
                XmlNode smtp = doc.SelectSingleNode("configuration/system.net/mailSettings/smtp");
                if (smtp != null)
                {
                    XmlNode network = smtp.SelectSingleNode("network");
                    // The attributes are read without null checks. If the network element or any
                    // attribute is missing, the exception is caught and logged, and the fields
                    // already filled keep their new text.
                    txtMailFrom.Text = smtp.Attributes["from"].Value;
                    txtMailHost.Text = network.Attributes["host"].Value;
                    txtMailPort.Text = network.Attributes["port"].Value;
                    txtMailUserName.Text = network.Attributes["userName"].Value;
                    txtMailPwd.Text = network.Attributes["password"].Value;
                    // The comparison with bool.TrueString, "True", is case-sensitive. It matches
                    // what btnConfigEmail_Click writes through bool.ToString(), but "true" typed
                    // by hand leaves the box unchecked.
                    chkMailDefcredential.Checked = network.Attributes["defaultCredentials"].Value == bool.TrueString;
                    chkEnableSSl.Checked = network.Attributes["enableSsl"].Value == bool.TrueString;
                }
                XmlNode mailTo = doc.SelectSingleNode("configuration/appSettings/add[@key='EmailTo']");
                if (mailTo != null)
                {
                    txtMailto.Text = mailTo.Attributes["value"].Value;
                }
            }
            catch (Exception ex)
            {
                TrackErrorLog("sTabConfig_SelectedTabChanged", ex.ToString());
            }
        }

        /// <summary>
        /// The form fields are copied into the shared fields that both mail buttons read. Only the
        /// password is not trimmed, so leading or trailing spaces in it are kept.
        /// </summary>
        private void ReadMailFields()
        {
            strfromMail = txtMailFrom.Text.Trim();
            strMailTo = txtMailto.Text.Trim();
            strMailPort = txtMailPort.Text.Trim();
            strMailHost = txtMailHost.Text.Trim();
            strMailUsername = txtMailUserName.Text.Trim();
            strMailPassword = txtMailPwd.Text;
            bMailDefaultCredentials = chkMailDefcredential.Checked;
            bMailEnableSSl = chkEnableSSl.Checked;
        }

        /// <summary>
        /// Writes the mail settings into the Auto Chart service's config.
        /// </summary>
        private void btnConfigEmail_Click(object sender, EventArgs e)
        {
            ReadMailFields();
            // Only the bool returned by UClass decides which message is shown; nothing here
            // reloads the file to confirm the write.
            if (UClass.SetAutoServiceMailSetting(strMailPort, strMailHost, strMailUsername, strMailPassword, bMailDefaultCredentials.ToString(), strfromMail, bMailEnableSSl.ToString(), strMailTo))
            {
                MessageBoxEx.Show(this, "Email settings configured.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBoxEx.Show(this, "Email settings could not be saved in FENROTOR FlexReport Auto Chart Service.exe.config.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sends a test email with the settings in the fields.
        /// </summary>
        private void btnMailConfig_Click(object sender, EventArgs e)
        {
            ReadMailFields();
            // bSendtestEmail is set before the attempt and is not cleared in this method, so it
            // stays true even when sending fails.
            bSendtestEmail = true;
            try
            {
                // Convert.ToInt32 throws a FormatException for an empty or non-numeric port, and
                // the catch reports it like a send failure.
                SmtpClient client = new SmtpClient(strMailHost, Convert.ToInt32(strMailPort));
                client.EnableSsl = bMailEnableSSl;
                client.UseDefaultCredentials = bMailDefaultCredentials;
                // When default credentials are on, the process's Windows identity is used and the
                // typed user name and password are ignored.
                if (!bMailDefaultCredentials)
                {
                    client.Credentials = new NetworkCredential(strMailUsername, strMailPassword);
                }
                // Send blocks until the server accepts or rejects the message. strMailTo can name
                // several recipients separated by commas.
                client.Send(strfromMail, strMailTo, "FENROTOR FlexReport test email", "This is a test email from the FENROTOR FlexReport Service Configurator.");
                MessageBoxEx.Show(this, "Test email sent to " + strMailTo, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                TrackErrorLog("btnMailConfig_Click", ex.ToString());
                MessageBoxEx.Show(this, "Sending the test email failed: " + ex.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
