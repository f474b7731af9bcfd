/*
 * Handles two actions of the configuration form and the helpers they use. Browsing picks an Access
 * database and checks the size of it and of its "-temp" companion. Configuring first validates the
 * machine name and the two service ports and writes them through UpdateConfigClass. It then takes
 * one of two branches. With GrpSql enabled, it prepares a SQL Server database: sampling table,
 * identity columns, the stored interval and indexes. Otherwise it checks, creates and links the
 * Access temp database. Last, it rewrites three service .config files so each carries a log4net
 * section (UpdateConfig, then FormatXml) and stores flags in the registry. Form controls,
 * openFileDialog1, blnConfigure and iProcPriority are the shared state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.ServiceProcess;
using System.Configuration;
using System.Text;
using System.Data.SqlClient;
using System.Management;
using System.Xml;

namespace UpdateConfig
{
    /// <summary>
    /// Form to update Application Configs
    /// </summary>
    public partial class UpdateAppConfig : Office2007Form
    {
        /// <summary>
        /// Method browses the database file to the text box
        /// </summary>                
        private void Btn_BrowseFile_Click(object sender, EventArgs e)
        {
            
            // Any failure in this handler is logged through TrackErrorLog and shown to the user,
            // and the finally block puts the arrow cursor back even after an early return.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The filter has two entries, so the dialog lists .mdb and .accdb files one type
                // at a time.
                openFileDialog1.Filter = "mdb Files(*.mdb)|*.mdb|" + "accdb Files(*.accdb)|*.accdb";

                // Path.GetDirectoryName can throw on a malformed path, and the empty catch then
                // leaves InitialDirectory as it was instead of aborting the browse.
                try
                {
                    // When the box already holds a database file, the dialog opens in that file's
                    // folder. For example, "C:\Data\log.mdb" gives "C:\Data". Any other text is
                    // used as a folder as it stands.
                    if (txtmdbPath.Text.Contains(".mdb") || txtmdbPath.Text.Contains(".accdb"))
                    {
                        string strPath = Path.GetDirectoryName(txtmdbPath.Text);
                        openFileDialog1.InitialDirectory = strPath;
                    }
                    else
                    {
                        openFileDialog1.InitialDirectory =  txtmdbPath.Text;
                    }
                }
                catch
                {
                }
                 // Clearing FileName stops the dialog from preselecting the name from an earlier
                 // browse.
                 openFileDialog1.FileName = "";
                //Show the open file dialog to select the database path
                openFileDialog1.ShowDialog();
                Cursor.Current = Cursors.Arrow;

                FileInfo file;
                string strmessage;
                // The size is read from the path held in txtmdbPath, not from a value returned by
                // the dialog in this method. A missing or empty path makes FileInfo or Length
                // throw, and the outer catch reports it.
                file = new FileInfo(txtmdbPath.Text.Trim().ToString());
                // Bytes are divided by 1024 three times to get GiB. For example, 2,147,483,648
                // bytes gives 2.0, which is over 1.9, so the warning shows and nothing is
                // reloaded.
                float fLength = file.Length / 1024f / 1024f / 1024f;
                strmessage = string.Empty;
                if (fLength > 1.9)
                {
                    strmessage = "Warning! The database " + file.Name + " exceeds 1.9 GB. Maximum size is 2 GB";
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, strmessage, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The temp companion is named by replacing ".mdb" with "-temp.mdb", so
                // "C:\Data\log.mdb" becomes "C:\Data\log-temp.mdb". A missing temp file throws
                // inside this try and is silently ignored, so its absence never blocks the reload.
                try
                {
                    // An .accdb path contains no ".mdb", so Replace leaves it unchanged and the
                    // same file is measured a second time.
                    file = new FileInfo(txtmdbPath.Text.Replace(".mdb", "-temp.mdb").Trim().ToString());
                    float fLength3 = file.Length / 1024f / 1024f / 1024f;
                    strmessage = string.Empty;
                    if (fLength3 > 1.9)
                    {
                        strmessage = "Warning! The temp database " + file.Name + " exceeds 1.9 GB. Maximum size is 2 GB";
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, strmessage, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                catch (Exception)
                { }


                // Runs only when neither size check returned early. It passes the "Access" kind
                // and the temp database path.
                ReloadIntervalField("Access", txtmdbPath.Text.Replace(".mdb", "-temp.mdb"));

                
            }
            catch (Exception ex)
            {
                TrackErrorLog("Btn_BrowseFile_Click", ex.ToString());
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Btn_BrowseFile_Click :" + ex.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            finally
            {
                Cursor.Current = Cursors.Arrow;

            }
        }
        /// <summary>
        /// Method  configures the database information to the config file
        /// </summary>        
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            string strError = string.Empty;
           
            Dictionary<int, string> _listServerNameIDValues = new Dictionary<int, string>();
            Dictionary<int, string> _listAppNameIDValues = new Dictionary<int, string>();
            Dictionary<int, string> _listUserNameIDValues = new Dictionary<int, string>();
            Dictionary<int, string> _listHostNameIDValues = new Dictionary<int, string>();
            try
            {
                // SetServicePath is called with null before any other configuration call on this
                // object.
                UpdateConfigClass objconfig = new UpdateConfigClass();

                objconfig.SetServicePath(null);
                // All three of machine name, chart port and auto chart port must be non-blank
                // after trimming. Otherwise the user is told and the method returns before any
                // database or file work.
                if (txtIPAddress.Text.Trim() != string.Empty && !txtPort.Text.Trim().Equals(string.Empty) && !txtAutoChartPort.Text.Trim().Equals(string.Empty))
                {
                    // The ports are compared after trimming, so "9000" and " 9000 " count as the
                    // same port and are rejected.
                    if (txtPort.Text.Trim().Equals(txtAutoChartPort.Text.Trim()))
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please enter different port numbers for services.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        try
                        {
                            TrackErrorLog("btnConfigure" , "Reading config files at: " + DateTime.Now.ToLongTimeString());
                            // Values are written as "address:port" with the untrimmed text. For
                            // example, "srv01" and "9000" give "srv01:9000".
                            objconfig.SetClientValue(txtIPAddress.Text + ":" + txtPort.Text);
                            // The auto chart address comes first and the chart service address
                            // second.
                            objconfig.SetAutoServicePortValue(txtIPAddress.Text + ":" + txtAutoChartPort.Text, txtIPAddress.Text + ":" + txtPort.Text);
                            // Reads further configuration values using the current database path,
                            // whichever branch is chosen later.
                            objconfig.ReadConfigValue(txtmdbPath.Text);


                            TrackErrorLog("btnConfigure", "Read config files done at: " + DateTime.Now.ToLongTimeString());
                        }
                        catch (Exception ex)
                        {
                            // The error is shown but not rethrown, so processing goes on into the
                            // database branch even if these writes failed.
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please enter machine name and port number.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // An enabled SQL group selects the SQL Server branch. A disabled one selects the
                // Access branch.
                if (GrpSql.Enabled == true)
                {
                    if (string.IsNullOrEmpty(cmbDataServer.Text))
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please enter SQL Server name.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (string.IsNullOrEmpty(cmbDBName.Text))
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please enter Database name.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    string strConn = string.Empty;
                    // The builder's connection string is used only for the checks and DDL below.
                    // The UpdateInstance calls get the raw field values instead.
                    SqlConnectionStringBuilder connBuilder = new SqlConnectionStringBuilder();
                    connBuilder.DataSource = cmbDataServer.Text;
                    connBuilder.InitialCatalog = cmbDBName.Text;
                    // optSQL means SQL authentication with user and password. Otherwise integrated
                    // Windows security is used: the user and password still go to UpdateInstance
                    // but are left out of the connection string.
                    if (optSQL.Checked == true)
                    {
                        objconfig.UpdateInstance(txtUserID.Text, txtPassword.Text, cmbDataServer.Text, cmbDBName.Text, "", "SQL");
                        objconfig.UpdateInstanceSampling(txtUserID.Text, txtPassword.Text, cmbDataServer.Text, cmbDBName.Text, "", "SQL");
                        connBuilder.UserID = txtUserID.Text;
                        connBuilder.Password = txtPassword.Text;
                        connBuilder.IntegratedSecurity = false;
                        strConn = connBuilder.ConnectionString;
                    }
                    else
                    {
                        objconfig.UpdateInstance(txtUserID.Text, txtPassword.Text, cmbDataServer.Text, cmbDBName.Text, "", "Windows");
                        objconfig.UpdateInstanceSampling(txtUserID.Text, txtPassword.Text, cmbDataServer.Text, cmbDBName.Text, "","Windows");                        
                        connBuilder.IntegratedSecurity = true;
                        strConn = connBuilder.ConnectionString;
                    }


                    // One command object is reused for every statement, and the connection is
                    // opened and closed several times along the way.
                    SqlConnection myCon = new SqlConnection(strConn);
                    SqlCommand myCmd = new SqlCommand();
                    try
                    {
                        myCon.Open();
                        myCmd.Connection = myCon;
                        // A timeout of 0 removes the ADO.NET command time limit, which lets long
                        // ALTER and index statements finish.
                        myCmd.CommandTimeout = 0;

                        // Returns 'X' only when a user table (xtype 'U') of that name exists. With
                        // no row, ExecuteScalar returns null, which Convert.ToString turns into an
                        // empty string.
                        myCmd.CommandText = "select 'X' from sysobjects where xtype='u' and name='samplingInterval'";
                        string qryOutput = Convert.ToString(myCmd.ExecuteScalar());
                        if (string.IsNullOrEmpty(qryOutput) || qryOutput.Trim().ToString().ToUpper() != "X")
                        {
                            try
                            {
                                // A failed CREATE is ignored, and the later delete and insert
                                // report their own errors.
                                myCmd.CommandText = " CREATE TABLE SamplingInterval (SamplingInterval int NULL) ";
                                myCmd.ExecuteNonQuery();
                            }
                            catch { }
                        }

                        try
                        {
                            // Each ALTER is in its own try. When the column already exists or the
                            // table is missing, SQL Server raises an error, which is logged, and
                            // the next statement still runs, so a rerun over an already prepared
                            // database carries on.
                            myCmd.CommandText = "alter table tblAppName add AppID [int] IDENTITY(1,1) NOT NULL";
                            myCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)  { TrackErrorLog("btnConfigure", ex.ToString()); }

                        try
                        {
                            myCmd.CommandText = " alter table tblServerNames add ServerID [int] IDENTITY(1,1) NOT NULL";
                            myCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex) { TrackErrorLog("btnConfigure", ex.ToString()); }

                        try
                        {
                            myCmd.CommandText = "alter table tblUserDetails add UserID [int] IDENTITY(1,1) NOT NULL";
                            myCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex) { TrackErrorLog("btnConfigure", ex.ToString()); }
                        try
                        {
                            myCmd.CommandText = "alter table tblHostDetails add HostID [int] IDENTITY(1,1) NOT NULL";
                            myCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex) { TrackErrorLog("btnConfigure", ex.ToString()); }

                    }
                    catch (Exception ex)
                    {
                        // The failure is classified by case-insensitive message text. Whatever the
                        // cause, the goto then skips the interval write and the index creation and
                        // jumps straight to writing the service configuration files.
                        if (ex.Message.ToUpper().ToString().Trim().Contains("SERVER WAS NOT FOUND OR WAS NOT ACCESSIBLE"))
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, "The SQL server was not found or was not accessible.\n Verify that the instance name and credentials are correct", "FENROTOR FlexReport Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);

                        }
                        else if (ex.Message.ToUpper().ToString().Trim().Contains("LOGIN FAILED FOR USER"))
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, "The SQL user has no rights to access the Database.\n Make sure you have grant ‘sysadmin’ role to it", "FENROTOR FlexReport Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);

                        }
                        else
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show("Error occured on creating SamplingInterval table:" + Environment.NewLine + ex.ToString());
                        }
                        TrackErrorLog("btnConfigure_Click", ex.ToString());
                        myCon.Close();
                        goto skipIndexCreation;
                    }
                    // The connection is closed before the interval is computed and reopened just
                    // before the delete.
                    if (myCon.State != ConnectionState.Closed)
                    {
                        myCon.Close();
                    }

                    // SelectedIndex 0 to 9 maps to 1 to 10 (index 3 gives 4), and indexes 10, 11,
                    // 12 and 13 map to 15, 20, 30 and 60. No selection (-1) gives 0 through the
                    // first branch, and an index of 14 or more leaves -1.
                    int intvalue = -1;
                    if (cmbInterval.SelectedIndex < 10)
                    {
                        intvalue = cmbInterval.SelectedIndex + 1;
                    }
                    else if (cmbInterval.SelectedIndex == 10)
                    {
                        intvalue = 15;
                    }
                    else if (cmbInterval.SelectedIndex == 11)
                    {
                        intvalue = 20;
                    }
                    else if (cmbInterval.SelectedIndex == 12)
                    {
                        intvalue = 30;
                    }
                    else if (cmbInterval.SelectedIndex == 13)
                    {
                        intvalue = 60;
                    }

                    // The value is an int, so it is written into the statement as a bare number
                    // with no quoting.
                    string qryInsertsampling = " insert into SamplingInterval values(" + intvalue + ") ";

                    myCon.Open();
                    // Deleting before inserting keeps the table at one row. Each statement has its
                    // own catch, so a failed delete doesn't stop the insert.
                    string strQry = "delete from samplingInterval";
                    myCmd.CommandText = strQry;
                    try
                    {
                        myCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show("Error occured on deleting SamplingInterval table:" + Environment.NewLine + ex.ToString());
                    }
                    try
                    {
                        myCmd.CommandText = qryInsertsampling;
                        myCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show("Error occured on inserting SamplingInterval table:" + Environment.NewLine + ex.ToString());
                    }
                    myCon.Close();

                    string strmessage = "This can take several minutes (depending on database size) if non-existing indexes need to be created in the database.";
                    // The notice is modal, so index creation starts only after the user dismisses
                    // it.
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, strmessage, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    myCon.Open();
                    strQry = "if not exists(SELECT * FROM sys.indexes WHERE name='IX_UserDetailedLogTemp' " +
                            " AND object_id = OBJECT_ID('UserDetailedLogTemp')) " +
                            " begin " +
                            "  try " +
                               " CREATE NONCLUSTERED INDEX [IDIndex] ON [dbo].[UserDetailedLogTemp] ([ID]) " +
                            "end try " +
                            "begin catch " +
                            "end catch " +
                                " begin " +
                                "    try " +
                                    " CREATE NONCLUSTERED INDEX [IX_UserDetailedLogTemp] ON [dbo].[UserDetailedLogTemp] " +
                                    " ( " +
                                       " [ServerName] ASC, " +
                                       " [AppName] ASC, " +
                                       " [DateField] ASC, " +
                                       " [Licenses] ASC, " +
                                       " [LingerValue] ASC, " +
                                       " [UserHost] ASC, " +
                                    " [UserName] ASC " +
                                    " ) " +
                                "  end try " +
                                "  begin catch " +
                                "  end catch " +
                                "  begin " +
                                "    try " +
                                    " CREATE NONCLUSTERED INDEX [groupindex] ON [dbo].[UserDetailedLogTemp] " +
                                    " ( " +
                                       " [DateField]" +
                                    " ) " +
                                    " INCLUDE ( " +
                                      " [ServerName], " +
                                      " [UserName], " +
                                      " [UserHost], " +
                                      " [AppName],  " +
                                      " [LingerValue], " +
                                      " [Licenses], " +
                                      " [ProjectID])"                                                            
                                    + "  end try " +
                                    " begin catch " +
                                    "  end catch ";
                    TrackErrorLog("btnConfigure", "Index Creation started at: " + DateTime.Now.ToLongTimeString());

                    myCmd.CommandText = strQry;
                    
                        // The three index statements run one by one, each in its own try. An index
                        // that already exists makes SQL Server raise an error, which is logged,
                        // and the following statements still run.
                        try
                        {
                            myCmd.CommandText = "CREATE NONCLUSTERED INDEX [IDIndex] ON [dbo].[UserDetailedLogTemp] ([ID])";
                            myCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            TrackErrorLog("btnConfigure", ex.ToString());
                        }

                        try
                        {
                            // The composite key order is ServerName, AppName, DateField, Licenses,
                            // LingerValue, UserHost, UserName. Only queries that constrain the
                            // leading columns can seek on it.
                            myCmd.CommandText = "CREATE NONCLUSTERED INDEX [IX_UserDetailedLogTemp] ON [dbo].[UserDetailedLogTemp] " +
                            " ( " +
                               " [ServerName] ASC, " +
                               " [AppName] ASC, " +
                               " [DateField] ASC, " +
                               " [Licenses] ASC, " +
                               " [LingerValue] ASC, " +
                               " [UserHost] ASC, " +
                            " [UserName] ASC " +
                            " ) ";
                            myCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            TrackErrorLog("btnConfigure", ex.ToString());
                        }

                        try
                        {
                            // groupindex is keyed on DateField alone and carries the other columns
                            // as INCLUDE columns, so date-range queries can read them from the
                            // index without touching the table.
                            myCmd.CommandText = "CREATE NONCLUSTERED INDEX [groupindex] ON [dbo].[UserDetailedLogTemp] " +
                            " ( " +
                               " [DateField]" +
                            " ) " +
                            " INCLUDE ( " +
                              " [ServerName], " +
                              " [UserName], " +
                              " [UserHost], " +
                              " [AppName],  " +
                              " [LingerValue], " +
                              " [Licenses], " +
                              " [ProjectID])";
                            myCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            TrackErrorLog("btnConfigure", ex.ToString());
                        }
                    
                    // The start and end log entries bracket index creation so its duration can be
                    // read from the log.
                    TrackErrorLog("btnConfigure", "Index Creation ends at: " + DateTime.Now.ToLongTimeString());


                    myCon.Close();



                }
                else
                {
                    // The "Three", "Five" and "Six" log entries mark how far the Access branch
                    // got.
                    TrackErrorLog("btnConfigure", "Three");
                    string res = string.Empty;
                    // The file must exist before its size is checked. A wrong path returns with a
                    // message and writes nothing.
                    if (!File.Exists(txtmdbPath.Text.Trim().ToString()))
                    {
                        MessageBoxEx.Show("Selected Access File does not exist, Please correct the path");
                        return;
                    }
                    // res stays empty unless one of the files is too large. Errors inside the
                    // check are logged and also leave res empty.
                    checkAccessDBSizeLocally(ref res, txtmdbPath.Text.Trim());
                    TrackErrorLog("btnConfigure", "Five");

                    if (!string.IsNullOrEmpty(res))
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, res + Environment.NewLine + "Select smaller database", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (txtmdbPath.Text != "")
                    {

                        // The temp database is created only when "-temp.mdb" is missing, and the
                        // link is made only if creation succeeds. An existing temp file gets
                        // linked directly. A failed creation returns before any configuration is
                        // written.
                        if (!File.Exists(txtmdbPath.Text.Trim().Replace(".mdb", "-temp.mdb")))
                        {
                            if (CreateTempDatabase(txtmdbPath.Text.Trim()) == true)
                            {
                                CreateLinkUserDetailedLogTemp(txtmdbPath.Text.Trim());
                            }
                            else
                            {
                                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please select valid data base.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else
                        {

                            CreateLinkUserDetailedLogTemp(txtmdbPath.Text.Trim());
                        }
                        TrackErrorLog("btnConfigure", "Six");


                        try
                        {
                            // Both mdb instance settings get the untrimmed path. Errors are shown
                            // but don't stop the service configuration below.
                            objconfig.UpdateInstancemdb(txtmdbPath.Text, "");
                            objconfig.UpdateInstancemdbSampling(txtmdbPath.Text, "");
                        }
                        catch (Exception ex)
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Select Access Database", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                }
            // This log line runs only when a branch completes normally. The label below it is
            // reached from the SQL connection failure as well.
            TrackErrorLog("btnConfigure", "config file updation starts at: " + DateTime.Now.ToLongTimeString());
            skipIndexCreation: ;
                // The address is checked untrimmed here. Both ports must be non-blank again before
                // the service files are written.
                if (txtIPAddress.Text != string.Empty)
                {
                    if (txtPort.Text.Trim() != string.Empty && !txtAutoChartPort.Text.Trim().Equals(string.Empty))
                    {
                        try
                        {
                            objconfig.SetClientTestValue(txtIPAddress.Text + ":" + txtPort.Text);
                            objconfig.SetAutoServicePortValueToConfigurator(txtIPAddress.Text + ":" + txtAutoChartPort.Text);

                            // Each file path is the application base directory, then "//", then
                            // the file name, so the three service configuration files are expected
                            // next to the running program.
                            string chartServiceSetting = AppDomain.CurrentDomain.BaseDirectory + "//";

                            // UpdateConfig catches its own errors, so a failure on one file
                            // doesn't stop the other two or the success message.
                            UpdateConfig(chartServiceSetting + "FENROTOR FlexReport Auto Chart Service.exe.config");
                            UpdateConfig(chartServiceSetting + "FENROTOR FlexReport Chart Service.exe.config");
                            UpdateConfig(chartServiceSetting + "FENROTOR FlexReport Sampling Service.exe.config");

                            DevComponents.DotNetBar.MessageBoxEx.Show(this, "FENROTOR FlexReport Chart Service: Configured Successfully. Currently Running On Port: " + txtPort.Text + "\n" + "FENROTOR FlexReport Auto Chart Service: Configured Successfully. Currently Running On Port: " + txtAutoChartPort.Text, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // The flag is set only on the path that reached the success message.
                            blnConfigure = true;
                            try
                            {
                                // Writing under LocalMachine needs administrative rights. Any
                                // registry failure is swallowed, so configuration still counts as
                                // done.
                                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\Configured");
                                key.SetValue(@"Configure", @"true");                                
                                // The iProcPriority field is stored as a registry value under a
                                // separate ServicePriority subkey.
                                Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\ServicePriority").SetValue(@"iProcPriority", iProcPriority);
                            }
                            catch
                            {
                            }
                        }
                        catch (Exception ex)
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please enter the port no.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "Please mention the Server Machine Name.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                TrackErrorLog("btnConfigure_Click", ex.ToString());
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "btnConfigure_Click :" + ex.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // The finally block always disables the stop-sampling button, including after
                // every early return.
                btnStopSampling.Enabled = false;
                TrackErrorLog("btnConfigure", "btnConfigure ends at: " + DateTime.Now.ToLongTimeString());
            }
        }

        /// <summary>
        /// Reports a problem through res and leaves it untouched when both files are at or under
        /// 1.9 GiB. The main file is checked first, and if it is too large the temp file is not
        /// checked. A missing temp file throws, the error is logged, and res stays empty, so a temp
        /// database that doesn't exist yet never blocks configuration.
        /// </summary>
        private void checkAccessDBSizeLocally(ref string res, string strFilePath)
        {

            //Check if mdb file size is more than 1.9GB
            try
            {

                FileInfo file;
                file = new FileInfo(strFilePath);
                if (file.Length / 1024f / 1024f / 1024f > 1.9)
                {
                    res = "Warning! The database " + strFilePath + " exceeds 1.9 GB. Maximum size is 2 GB";
                    return;
                }

                // Every ".mdb" in the path becomes "-temp.mdb", so "D:\db\x.mdb" becomes
                // "D:\db\x-temp.mdb". An .accdb path is unchanged, and the same file is checked
                // again.
                strFilePath = strFilePath.Replace(".mdb", "-temp.mdb");
                FileInfo file3;
                file3 = new FileInfo(strFilePath);
                if (file3.Length / 1024f / 1024f / 1024f > 1.9)
                {
                    res = "Warning! The database " + strFilePath + " exceeds 1.9 GB. Maximum size is 2 GB";
                    return;
                }
            }
            catch (Exception ex)
            {

                TrackErrorLog("checkAccessDBSizeLocally", ex.ToString());
            }
        }

        /// <summary>
        /// Edits the configuration file as plain text, not as parsed XML. First it makes
        /// configSections declare a log4net section inside a userSettings sectionGroup. Then it
        /// makes userSettings hold a log4net element with a rolling file appender. Finally it
        /// writes the result back reindented by FormatXml. Rerunning it doesn't duplicate the
        /// section declaration, and it replaces the appender content rather than appending to it.
        /// </summary>
        private void UpdateConfig(string ConfigFile)
        {
            string tempStr = string.Empty;
            string loggingized = string.Empty;
            string log4net = string.Empty;
            string istr = string.Empty;
            try
            {
                istr = File.ReadAllText(ConfigFile);
                string strFileName = Path.GetFileName(ConfigFile);
                // tempStr becomes a complete sectionGroup element that contains the log4net
                // section declaration. It is used when no such group exists yet.
                tempStr = @"<sectionGroup name=""userSettings"" type=""System.Configuration.UserSettingsGroup, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"">";
                loggingized = @"<section name=""log4net"" type=""log4net.Config.Log4NetConfigurationSectionHandler, log4net,Version=1.2.10.0, Culture=neutral, PublicKeyToken=1b44e1d426115821"" />";
                tempStr += loggingized;
                tempStr += @"</sectionGroup>";

                // Only the log file name depends on which service's file is being edited. The name
                // comparisons are case-insensitive because both sides are upper-cased. Any other
                // file name gets an appender with no file element.
                log4net = @"<appender name=""FRSAppender"" type=""log4net.Appender.RollingFileAppender"">";

                if (strFileName.ToUpper() == "FENROTOR FlexReport Chart Service.exe.config".ToUpper())
                {
                    log4net += @"<file value=""FlexReportService.log"" />";
                }

                if (strFileName.ToUpper() == "FENROTOR FlexReport Auto Chart Service.exe.config".ToUpper())
                {
                    log4net += @"<file value=""FlexReportAutoChartService.log"" />";
                }

                if (strFileName.ToUpper() == "FENROTOR FlexReport Sampling Service.exe.config".ToUpper())
                {
                    log4net += @"<file value=""FlexReportSamplingService.log"" />";
                }


                // The appender rolls by size at 1000KB and keeps one backup. MinimalLock holds the
                // file only while writing. The pattern writes date, thread, level padded to five
                // characters, logger name and message. The "GlobalLogging" logger uses this
                // appender at INFO level.
                log4net += @"<appendToFile value=""true"" />" +
                                @"<rollingStyle value=""Size"" />" +
                                @"<maxSizeRollBackups value=""1"" />" +
                                @"<maximumFileSize value=""1000KB"" />" +
                                @"<lockingModel type=""log4net.Appender.FileAppender+MinimalLock"" />" +
                                @"<layout type=""log4net.Layout.PatternLayout"">" +
                                @"<conversionPattern value=""%d [%t] %-5p %c - %m%n"" />" +
                                @"</layout>" +
                                @"</appender>" +
                                @"<logger name=""GlobalLogging"">" +
                                @"<level value=""INFO"" />" +
                                @"<appender-ref ref=""FRSAppender"" />" +
                                @"</logger>";


                try
                {
                    // Looking for the exact declaration string is what keeps a rerun from adding
                    // the section twice.
                    if (!istr.Contains(loggingized))
                    {
                        if (!istr.Contains(@"<configSections>"))
                        {
                            //Adding configSection tag - First Time
                            istr = istr.Insert(istr.IndexOf(@"<configuration>") + "<configuration>".Length, @"<configSections>" + tempStr + @"</configSections>");
                        }
                        else
                        {
                            //Case Exists - log4net Configuration
                            string sectionGroupStr = @"<sectionGroup name=""userSettings"" type=""System.Configuration.UserSettingsGroup, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                            // The search text stops just before the closing quote of the type
                            // attribute, so adding 1 steps over that quote. The next two
                            // characters are then tested for "/>" to detect a self-closing group.
                            if (istr.Contains(sectionGroupStr))
                            {
                                int index = istr.IndexOf(sectionGroupStr) + sectionGroupStr.Length + 1;
                                if (istr.Substring(index, 2).Equals(@"/>"))
                                {
                                    // A self-closing group is turned into an open one. "/>" is
                                    // removed and ">", the section declaration and
                                    // "</sectionGroup>" are inserted in its place.
                                    istr = istr.Remove(index, 2);
                                    istr = istr.Insert(index, @">" + loggingized + @"</sectionGroup>");
                                }
                                else
                                {
                                    // Otherwise the declaration goes before the first
                                    // "</sectionGroup>" found in the text.
                                    istr = istr.Insert(istr.IndexOf(@"</sectionGroup>"), loggingized);
                                }
                            }
                            else
                            {
                                // With no userSettings group at all, the whole group goes at the
                                // end of configSections.
                                istr = istr.Insert(istr.IndexOf(@"</configSections>"), tempStr);
                            }
                        }
                    }
                    if (!istr.Contains(@"<userSettings>"))
                    {
                        // A missing "<startup>" makes IndexOf return -1 and Insert throw. The
                        // inner catch shows that, and the file is not written.
                        istr = istr.Insert(istr.IndexOf(@"<startup>"), @"<userSettings><log4net>" + log4net + @"</log4net></userSettings>");
                    }
                    else
                    {
                        if (istr.Contains(@"<log4net>"))
                        {
                            // Takes the text between the first "<log4net>" and the following
                            // "</log4net>", then swaps in the new appender. Replace changes every
                            // occurrence of that text anywhere in the file. An empty log4net
                            // element makes Replace throw, which the inner catch shows.
                            int start = istr.IndexOf(@"<log4net>") + "<log4net>".Length;
                            int end = istr.IndexOf(@"</log4net>");
                            string replace = istr.Substring(start, end - start);
                            istr = istr.Replace(replace, log4net);
                        }
                        else
                        {
                            istr = istr.Insert(istr.IndexOf(@"</userSettings>"), @"<log4net>" + log4net + @"</log4net>");
                        }
                    }

                    // StreamWriter overwrites the whole file, and WriteLine adds a trailing line
                    // break after the reindented XML.
                    StreamWriter write = new StreamWriter(ConfigFile);
                    write.WriteLine(FormatXml(istr));
                    write.Close();
                }
                catch (Exception e)
                {
                    // Editing and writing errors only go to a plain message box. Read errors fall
                    // to the outer catch, which also logs them.
                    System.Windows.Forms.MessageBox.Show(e.Message, "FENROTOR");
                }
            }
            catch (Exception ex)
            {
                TrackErrorLog("UpdateConfig", ex.ToString());
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "UpdateConfig :" + ex.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Loads the text into an XmlDocument and writes it back with indentation, so malformed XML
        /// throws an XmlException to the caller. With XmlResolver set to null, external resources
        /// such as DTDs are not fetched while loading.
        /// </summary>
        private string FormatXml(string sUnformattedXml)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(sUnformattedXml);

            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);
            XmlTextWriter xtw = null;
            try
            {
                xtw = new XmlTextWriter(sw);
                xtw.Formatting = System.Xml.Formatting.Indented;
                xd.WriteTo(xtw);
            }
            finally
            {
                // Closing the XmlTextWriter flushes its buffered output into the StringBuilder, so
                // this must happen before sb is read.
                if (xtw != null)
                    xtw.Close();
            }

            return sb.ToString();
        }

    }

}
