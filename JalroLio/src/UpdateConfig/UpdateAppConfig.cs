/*
 * A Windows Forms dialog that loads and shows settings for a group of report services: their
 * network endpoints, which database they use, how each service starts, process priority and
 * sampling interval. The constructor fills the IP and port boxes. It either parses service URLs
 * from the application's .config file or, when Program.strInstall is set, probes local TCP ports;
 * it then reads a registry flag and makes sure a shared data folder exists. The Load handler
 * checks the license through the MyService web service and reads service start modes and saved
 * values from HKLM. It calls ReloadIntervalField to read the sampling interval from the chosen
 * Access or SQL Server database, and finally looks at the running chart service to set up the
 * sampling progress bar and buttons.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Diagnostics;
using System.Management;
using JalroLio.localhost;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System.ServiceProcess;
using System.Net.Sockets;
using Microsoft.Win32;
namespace UpdateConfig
{
    public partial class UpdateAppConfig : DevComponents.DotNetBar.Office2007Form
    {
        private string _connectionString;
        /// <summary>
        /// Shared helper for stored connection settings. Load calls ReadDefaultConnectionString to
        /// learn the connection type, then ReadConfigValue, after which strThird and the strSql*
        /// fields hold the stored values.
        /// </summary>
        UpdateConfigClass UClass = new UpdateConfigClass();
        private bool blnConfigure;
        private bool blnStartService;
        private bool blnTestDBCon;
        private bool blnTestServiceConnection;
        private bool regOK;
        /// <summary>
        /// Host and port of the main service endpoint. The constructor fills them from the config
        /// file, or from the machine name and a port probe, then copies them into txtIPAddress and
        /// txtPort.
        /// </summary>
        private string _ipAddress = string.Empty;
        private string _portNumber = string.Empty;
        /// <summary>
        /// Same pair for the auto chart endpoint. Only the port is shown, in txtAutoChartPort.
        /// </summary>
        private string _ipAddressAutoChart = string.Empty;
        private string _portNumberAutoChart = string.Empty;
        private int iProcPriority;
        /// <summary>
        /// Text of the registry Configure value, or empty when the key is absent; set in the
        /// constructor.
        /// </summary>
        private string strConfiguredOrNot = string.Empty;
        private string strfromMail=string.Empty;
        private string strMailTo=string.Empty;
        private string strMailPort=string.Empty;
        private string strMailHost=string.Empty;
        private string strMailUsername=string.Empty;
        private string strMailPassword=string.Empty;
        private bool bMailDefaultCredentials;
        private bool bMailEnableSSl;
        /// <summary>
        /// Reset to false each time the form loads.
        /// </summary>
        private bool bSendtestEmail=false;

        private System.ComponentModel.IContainer components;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundSampling;
        private SuperTabControl sTabConfig;
        private SuperTabControlPanel superTabControlPanel2;
        private ButtonX btnMailConfig;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailPwd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailUserName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailHost;
        private LabelX lblMailPort;
        private LabelX lblMailHost;
        private LabelX lblMailUserName;
        private LabelX lblMailUserPwd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailPort;
        private SuperTabItem config2;
        private SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel grpServiceGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFENROTORAutoChartService;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFENROTORSamplingService;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFENROTORFlexReportService;
        private ButtonX btn_Cancel;
        private ButtonX btntestService;
        private ButtonX btnStopService;
        private ButtonX btnTestConnection;
        private ButtonX btnStartService;
        private ButtonX btnConfigure;
        private DevComponents.DotNetBar.Controls.GroupPanel GrpSql;
        private ButtonX btnConnectServer;
        private ButtonX btnRefreshServer;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserID;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private LabelX lblPassword;
        private LabelX lblUserId;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDBName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataServer;
        private LabelX lblDatabaseName;
        private LabelX lblFlexDBServer;
        private LabelX lblAuthentication;
        private DevComponents.DotNetBar.Controls.CheckBoxX optSQL;
        private DevComponents.DotNetBar.Controls.CheckBoxX OptWindows;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private ButtonX btnSamplingAllRecord;
        private DevComponents.DotNetBar.Controls.ProgressBarX itemProgressBar;
        private ButtonX btnStopSampling;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInterval;
        private ComboItem comboItem21;
        private ComboItem comboItem22;
        private ComboItem comboItem23;
        private ComboItem comboItem24;
        private ComboItem comboItem25;
        private ComboItem comboItem26;
        private ComboItem comboItem27;
        private ComboItem comboItem28;
        private ComboItem comboItem29;
        private ComboItem comboItem30;
        private ComboItem comboItem31;
        private ComboItem comboItem32;
        private ComboItem comboItem33;
        private ComboItem comboItem69;
        private ButtonX btnClearTempDB;
        private LabelX labelX4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbProcessPriority;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private ComboItem comboItem4;
        private LabelX labelX3;
        private DevComponents.DotNetBar.Controls.GroupPanel GrpAccess;
        private ButtonX Btn_BrowseFile;
        private DevComponents.DotNetBar.Controls.TextBoxX txtmdbPath;
        private LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel grpServer;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdoSqlServer;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdoAccess;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private TextBox txtAutoChartPort;
        private LabelX labelX1;
        private TextBox txtIPAddress;
        private TextBox txtPort;
        private LabelX lblAutoChartPort;
        private LabelX lblRunningOnPort;
        private LabelX lblLicenseText;
        private SuperTabItem Config1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMailDefcredential;
        private DevComponents.DotNetBar.Controls.GroupPanel gpEmail;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailto;
        private LabelX lblMailfrom;
        private LabelX lblmailTo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailFrom;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableSSl;
        private ButtonX btnConfigEmail;
        private SuperTooltip superTooltip1;

        /// <summary>
        /// Builds the controls, then fills the endpoint boxes. A failure while reading the config
        /// file or probing ports is shown in a message box, and construction still goes on to the
        /// registry read and folder creation below.
        /// </summary>
        public UpdateAppConfig()
        {
            InitializeComponent();
            UpdateConfigClass objConfigClass = new UpdateConfigClass();
            try
            {
                // An empty Program.strInstall means the existing endpoints are read from the
                // .config file beside the executable; any other value means new ones are
                // generated.
                if (Program.strInstall.Equals(string.Empty))
                {
                    XmlDocument UpdatexmlDoc = new XmlDocument();
                    // The path is BaseDirectory plus the executable's config file name, so the
                    // file must sit in the same folder as the running program; if it cannot be
                    // loaded, Load throws into the catch below.
                    string text1 = AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Service Configurator.exe.config";
                    UpdatexmlDoc.Load(text1);
                    // Selects every value element in the applicationSettings section; the parent
                    // setting element's name attribute tells which service the URL belongs to.
                    XmlNodeList UpdatexmlNodeList = UpdatexmlDoc.SelectNodes("//applicationSettings/JalroLio.Properties.Settings/setting/value");
                    if (UpdatexmlNodeList != null)
                    {
                        if (UpdatexmlNodeList.Count > 0)
                        {
                            foreach (XmlNode UpdateXMLNode in UpdatexmlNodeList)
                            {
                                // Matching is done on the parent's serialized XML text, so the
                                // attribute has to appear exactly as name="..." with double
                                // quotes.
                                if (UpdateXMLNode.ParentNode.OuterXml.Contains("name=\"FENROTORFlexReportService\""))
                                {
                                    if (UpdateXMLNode.InnerXml.Contains("FlexReportService/"))
                                    {
                                        _ipAddress = UpdateXMLNode.InnerXml.Substring(7, (UpdateXMLNode.InnerXml.IndexOf(":", 7) - 7));
                                        _portNumber = UpdateXMLNode.InnerXml.Substring(UpdateXMLNode.InnerXml.IndexOf(":", 7) + 1, UpdateXMLNode.InnerXml.IndexOf("/", 7) - (UpdateXMLNode.InnerXml.IndexOf(":", 7) + 1));
                                    }
                                    else
                                    {
                                        _ipAddress = UpdateXMLNode.InnerXml.Substring(7, (UpdateXMLNode.InnerXml.IndexOf(":", 7) - 7));
                                        _portNumber = UpdateXMLNode.InnerXml.Substring(UpdateXMLNode.InnerXml.IndexOf(":", 7) + 1, UpdateXMLNode.InnerXml.IndexOf("/", 7) - (UpdateXMLNode.InnerXml.IndexOf(":", 7) + 1));
                                    }

                                }
                                else if (UpdateXMLNode.ParentNode.OuterXml.Contains("name=\"FENROTORAutoChartService\""))
                                {
                                    if (UpdateXMLNode.InnerXml.Contains("AutoChartGenerateService/"))
                                    {
                                        // Same parsing, stored in the auto chart fields. A value
                                        // with no colon or slash after index 7 makes Substring
                                        // throw, which falls to the catch.
                                        _ipAddressAutoChart = UpdateXMLNode.InnerXml.Substring(7, (UpdateXMLNode.InnerXml.IndexOf(":", 7) - 7));
                                        _portNumberAutoChart = UpdateXMLNode.InnerXml.Substring(UpdateXMLNode.InnerXml.IndexOf(":", 7) + 1, UpdateXMLNode.InnerXml.IndexOf("/", 7) - (UpdateXMLNode.InnerXml.IndexOf(":", 7) + 1));
                                    }
                                    else
                                    {
                                        _ipAddressAutoChart = UpdateXMLNode.InnerXml.Substring(7, (UpdateXMLNode.InnerXml.IndexOf(":", 7) - 7));
                                        _portNumberAutoChart = UpdateXMLNode.InnerXml.Substring(UpdateXMLNode.InnerXml.IndexOf(":", 7) + 1, UpdateXMLNode.InnerXml.IndexOf("/", 7) - (UpdateXMLNode.InnerXml.IndexOf(":", 7) + 1));
                                    }
                                }
                            }
                        }
                    }
                    // The IP box shows only the main service host; the auto chart host is parsed
                    // but not displayed.
                    txtIPAddress.Text = _ipAddress;
                    txtPort.Text = _portNumber;
                    txtAutoChartPort.Text = _portNumberAutoChart;
                }
                else
                {
                    // Generated endpoints use this machine's name as host and the first two free
                    // ports found below.
                    SetServiceURL();
                    _ipAddress = Environment.MachineName;

                    _portNumber = string.Empty;
                    _portNumberAutoChart = string.Empty;

                    // Probes ports 2000 to 2050 on this machine. A failed Connect means nothing is
                    // listening there, so the port is taken: the first free one becomes the main
                    // service port and the second the auto chart port. Example: with 2000 in use
                    // and 2001 and 2002 free, the ports become 2001 and 2002. If fewer than two
                    // ports are free, the missing port stays empty.
                    for (int port = 2000; port <= 2050; port++)
                    {

                        TcpClient tc = new TcpClient();
                        try
                        {
                            // A successful connect means the port is in use and is skipped.
                            tc.Connect(_ipAddress, port);
                        }
                        catch
                        {
                            if (_portNumber.Equals(string.Empty))
                            {
                                _portNumber = Convert.ToString(port);
                            }
                            else if (_portNumberAutoChart.Equals(string.Empty))
                            {
                                _portNumberAutoChart = Convert.ToString(port);
                            }

                        }

                        if (!_portNumber.Equals(string.Empty) && !_portNumberAutoChart.Equals(string.Empty))
                        {
                            // Stops probing once both ports are assigned.
                            break;
                        }
                    }

                    txtIPAddress.Text = _ipAddress;
                    txtPort.Text = _portNumber;
                    txtAutoChartPort.Text = _portNumberAutoChart;
                }

            }


            catch (Exception ex)
            {
                MessageBox.Show("UpdateAppConfig error: " + ex.Message);
            }

            // A missing Configured key leaves strConfiguredOrNot empty.
            strConfiguredOrNot = string.Empty;
            RegistryKey _myconfig = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\Configured");
            if (_myconfig != null)
            {
                strConfiguredOrNot = _myconfig.GetValue("Configure").ToString();

            }
            else
            {
                strConfiguredOrNot = string.Empty;
            }


            DirectoryInfo startifnotexists;
            // Creates the shared data folder under CommonApplicationData when it is absent;
            // DirectoryInfo.Create also builds any missing parent folders.
            startifnotexists = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTORFlexReportService");
            if (!startifnotexists.Exists)
            {
                startifnotexists.Create();
            }

            
        }
       
        private void UpdateAppConfig_Load(object sender, EventArgs e)
        {
            // Reset on each load so no test email is pending from an earlier showing.
            bSendtestEmail = false;
            try
            {
                #region License
                string strstartedprocess = string.Empty;
                try
                {
                    // Reads this process's parent ID through the Process performance counter
                    // "Creating Process ID", then looks up the parent's name. Any failure, such as
                    // a missing counter or a parent that has already exited, leaves the name
                    // empty, which counts as not started by the installer.
                    PerformanceCounter procSearcher = new PerformanceCounter("Process", "Creating Process ID", System.Diagnostics.Process.GetCurrentProcess().ProcessName);
                    strstartedprocess = Process.GetProcessById((int)procSearcher.NextValue()).ProcessName.ToLower();

                }
                catch
                {

                }
                // When msiexec started the program, the running product version is written under
                // HKLM and the license check is skipped.
                if (strstartedprocess == "msiexec")
                {
                    var subkeyVersionServiceCheck = Registry.LocalMachine.CreateSubKey("SOFTWARE\\FENROTOR World\\FENROTOR FlexReport Service\\ServiceVersion");
                    subkeyVersionServiceCheck.SetValue("Version", Application.ProductVersion);
                }
                else
                {
                    try
                    {
                        // License status comes from the web service at the URL GetServiceURL
                        // builds. Any exception in this block is swallowed, so an unreachable
                        // service skips the check and loading continues.
                        MyService licService = new MyService();
                        licService.Url = GetServiceURL("FlexReportService");
                        regOK = licService.GetClassCrypt().bRegistered;

                        // Registered: an empty company name means a temporary license, and its end
                        // date is shown; otherwise the company name is shown.
                        if (regOK)
                        {
                            if (string.IsNullOrEmpty(licService.GetClassCrypt().sLicensedCompany))
                            {
                                lblLicenseText.Text = "Temporary license expires " + licService.GetClassCrypt().dDemoDate2.ToShortDateString();
                            }
                            else
                            {
                                lblLicenseText.Text = "Licensed to " + licService.GetClassCrypt().sLicensedCompany;
                            }
                        }
                        else
                        {
                            // Not registered: if the demo date differs from default(DateTime) when
                            // compared as short date strings and is not yet past, the form stays
                            // open showing the expiry. A past or default date shows the message
                            // and closes the form. Example: a demo date of tomorrow shows the
                            // expiry; yesterday closes the form.
                            DateTime nulldateCompare = new DateTime();
                            DateTime dtProdModulePath = new DateTime();
                            dtProdModulePath = licService.GetClassCrypt().dDemoDate2;
                            if (licService.GetClassCrypt().dDemoDate2.ToShortDateString() != nulldateCompare.ToShortDateString())
                            {
                                if (licService.GetClassCrypt().dDemoDate2 >= DateTime.Now)
                                {
                                    lblLicenseText.Text = "Temporary license expires " + licService.GetClassCrypt().dDemoDate2.ToShortDateString();
                                }
                                else
                                {
                                    lblLicenseText.Text = string.Empty;
                                    MessageBoxEx.Show(this, "No license file is found or it is invalid. Contact FENROTOR World.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.Close();
                                    // Return ends the handler so no further settings are read for
                                    // a form that is closing.
                                    return;
                                }
                            }
                            else
                            {
                                lblLicenseText.Text = string.Empty;
                                MessageBoxEx.Show(this, "No license file is found or it is invalid. Contact FENROTOR World.", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                                return;
                            }

                        }
                    }
                    catch
                    {
                    }
                }
                #endregion


                string strMsiExecutor = string.Empty;



                try
                {
                    // The parent lookup runs again here; its result decides whether a license
                    // error text from the service is shown.
                    PerformanceCounter procSearcher = new PerformanceCounter("Process", "Creating Process ID", System.Diagnostics.Process.GetCurrentProcess().ProcessName);
                    strMsiExecutor = Process.GetProcessById((int)procSearcher.NextValue()).ProcessName.ToLower();

                }
                catch
                {

                }


                if (strMsiExecutor != "msiexec")
                {
                    try
                    {
                        MyService licService = new MyService();
                        licService.Url = GetServiceURL("FlexReportService");

                        // ErrorMsg carries any license problem text from the service. Non-empty
                        // text is shown as a warning but does not close the form.
                        string strLicCheck = licService.GetClassCrypt().ErrorMsg;
                        if (!string.IsNullOrEmpty(strLicCheck))
                        {
                            MessageBoxEx.Show(this, strLicCheck, "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    catch
                    {
                    }
                }


                // Default priority index before the registry is read.
                cmbProcessPriority.SelectedIndex = 2;


                // The handlers are detached while the three check boxes are set from the registry,
                // so their CheckedChanged code does not run during loading; they are attached
                // again once all three are set.
                chkFENROTORFlexReportService.CheckedChanged -= new EventHandler(chkFENROTORFlexReportService_CheckedChanged);
                chkFENROTORSamplingService.CheckedChanged -= new EventHandler(chkFENROTORSamplingService_CheckedChanged);
                chkFENROTORAutoChartService.CheckedChanged -= new EventHandler(chkFENROTORAutoChartService_CheckedChanged);


                RegistryKey _myconfig;

                // In the Windows service registry a Start value of 4 means disabled. Any other
                // value, or a missing key (read as 0), shows the box as checked. The key is opened
                // for writing, so the read needs write access to HKLM and otherwise throws into
                // the outer catch.
                _myconfig = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\FENROTOR FlexReport Chart Service", true);
                int iValue = 0;
                if (_myconfig != null)
                {
                    iValue = Convert.ToInt32(_myconfig.GetValue("Start"));
                }
                if (iValue == 4)
                {
                    chkFENROTORFlexReportService.Checked = false;
                }
                else
                {
                    chkFENROTORFlexReportService.Checked = true;
                }


                // Same start-mode rule for the sampling service.
                _myconfig = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\FENROTOR FlexReport Sampling Service", true);
                iValue = 0;
                if (_myconfig != null)
                {
                    iValue = Convert.ToInt32(_myconfig.GetValue("Start"));
                }
                if (iValue == 4)
                {
                    chkFENROTORSamplingService.Checked = false;
                }
                else
                {
                    chkFENROTORSamplingService.Checked = true;
                }

                // Same start-mode rule for the auto chart service.
                _myconfig = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\FENROTOR FlexReport Auto Chart Service", true);
                iValue = 0;
                if (_myconfig != null)
                {
                    iValue = Convert.ToInt32(_myconfig.GetValue("Start"));
                }
                if (iValue == 4)
                {
                    chkFENROTORAutoChartService.Checked = false;
                }
                else
                {
                    chkFENROTORAutoChartService.Checked = true;
                }

                chkFENROTORFlexReportService.CheckedChanged += new EventHandler(chkFENROTORFlexReportService_CheckedChanged);
                chkFENROTORSamplingService.CheckedChanged += new EventHandler(chkFENROTORSamplingService_CheckedChanged);
                chkFENROTORAutoChartService.CheckedChanged += new EventHandler(chkFENROTORAutoChartService_CheckedChanged);


                // Returns a name for the default connection type. The three branches below match
                // it by exact, case-sensitive text, and any other value leaves the database fields
                // and interval untouched.
                string strDBnameType = UClass.ReadDefaultConnectionString();


                _myconfig = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\Configured");
                bool boolConfigure = false;

                if (_myconfig != null)
                {
                    // Configure is parsed with Convert.ToBoolean, so it must hold text such as
                    // True or False. When it is false or the key is missing, the IP box is
                    // overwritten with the machine name.
                    boolConfigure = Convert.ToBoolean(_myconfig.GetValue("Configure").ToString());
                }

                if (!boolConfigure)
                {
                    txtIPAddress.Text = Environment.MachineName.ToString();
                }


                if (strDBnameType == "ConnectionstringAccess")//access is selected
                {
                    // Fallback database path under Program Files, used whenever the stored path
                    // cannot be resolved.
                    string strInstallDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\FENROTOR World\\FENROTOR FlexReport\\FENROTORFlexReport.NET.mdb";
                    rdoAccess.Checked = true;
                    // For Access, strThird holds the stored database file path after
                    // ReadConfigValue.
                    UClass.ReadConfigValue(txtmdbPath.Text);
                    string strtmpPath = UClass.strThird;

                    if (!(string.IsNullOrEmpty(strtmpPath)))
                    {
                        if (File.Exists(strtmpPath))
                        {
                            strtmpPath = strtmpPath.Trim();
                        }
                        else if (strtmpPath.Contains("Program Files"))
                        {
                            string[] strarrFileParts = strtmpPath.Split('\\');
                            if (strarrFileParts.Length >= 2)
                            {
                                string strPart1 = strarrFileParts[0] + "\\" + strarrFileParts[1];

                                if (strtmpPath.Contains(strPart1))
                                {
                                    strtmpPath = strtmpPath.Replace(strPart1, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).ToString());
                                }
                            }
                            if (File.Exists(strtmpPath))
                            {
                                this.txtmdbPath.Text = strtmpPath;
                            }
                            else
                            {
                                strtmpPath = strInstallDir;
                            }
                        }
                        else
                        {
                            strtmpPath = strInstallDir;
                        }

                    }
                    else
                    {
                        strtmpPath = strInstallDir;
                    }

                    this.txtmdbPath.Text = strtmpPath;

                    // The interval is read from the companion temp database, named by putting
                    // -temp before .mdb; for example data.mdb becomes data-temp.mdb.
                    ReloadIntervalField("Access", txtmdbPath.Text.Replace(".mdb", "-temp.mdb"));

                }
                else if (strDBnameType == "ConnectionStringServer")
                {
                    // SQL login: server, database, user and password come from UClass and are
                    // joined into a connection string with Integrated Security=false.
                    UClass.ReadConfigValue(txtmdbPath.Text);
                    rdoSqlServer.Checked = true;
                    optSQL.Checked = true;
                    txtmdbPath.Text = "";
                    cmbDataServer.Text = UClass.strSqlServerName.ToString();
                    cmbDBName.Text = UClass.strSqlDatabase.ToString();
                    txtUserID.Text = UClass.strSqlUserId.ToString();
                    txtPassword.Text = UClass.strSqlPassword.ToString();
                    string strSql = "server=" + cmbDataServer.Text
                        + ";Initial Catalog=" + cmbDBName.Text
                        + ";User ID=" + txtUserID.Text
                        + ";Password=" + txtPassword.Text
                        + "; Integrated Security=false;";

                    ReloadIntervalField("SQL", strSql);

                }
                else if (strDBnameType == "Connectionstring")
                {
                    // Windows login: only server and database are used, with Integrated
                    // Security=true.
                    UClass.ReadConfigValue(txtmdbPath.Text);
                    rdoSqlServer.Checked = true;
                    OptWindows.Checked = true;

                    txtmdbPath.Text = "";
                    cmbDataServer.Text = UClass.strSqlWindowServerName.ToString();
                    cmbDBName.Text = UClass.strSqlWindowDatabse.ToString();
                    string strSql = "server=" + cmbDataServer.Text
                        + ";Initial Catalog=" + cmbDBName.Text
                        + "; Integrated Security=true;";

                    ReloadIntervalField("SQL", strSql);

                }


                // A stored priority index from 0 to 3 is used; any other value, or a missing key,
                // falls back to index 2.
                RegistryKey _mypriorityconfig = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\ServicePriority");
                if (_mypriorityconfig != null)
                {
                    int iReadPriorityFromReg = Convert.ToInt32(_mypriorityconfig.GetValue("iProcPriority"));
                    if (iReadPriorityFromReg >= 0 && iReadPriorityFromReg < 4)
                    {
                        this.cmbProcessPriority.SelectedIndex = iReadPriorityFromReg;
                    }
                    else
                    {
                        this.cmbProcessPriority.SelectedIndex = 2;
                    }

                }
                else
                {
                    this.cmbProcessPriority.SelectedIndex = 2;
                }

                // Runs after ReloadIntervalField, so a registry value replaces the interval read
                // from the database. With no key, index 9 is set.
                try
                {
                    RegistryKey _myRegReadIntervalfromReg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\PrecisionValue");
                    int iReadIntervalfromReg = 9;
                    if (_myRegReadIntervalfromReg != null)
                    {
                        iReadIntervalfromReg = Convert.ToInt32(_myRegReadIntervalfromReg.GetValue("iPrecision"));
                    }

                    this.cmbInterval.SelectedIndex = iReadIntervalfromReg;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                try
                {
                    // Machine name "." means the local computer. Reading Status throws if the
                    // service is not installed, and the catch below reports that.
                    ServiceController ctrlFlexRptService = new ServiceController();
                    ctrlFlexRptService.MachineName = ".";
                    ctrlFlexRptService.ServiceName = "FENROTOR FlexReport Chart Service";

                    if (ctrlFlexRptService.Status.Equals(ServiceControllerStatus.Running) == true)
                    {
                        bool boolSampling = false;
                        bool boolIsFirstTable = false;


                        MyService _IsLicenseOK = new MyService();
                        _IsLicenseOK.Url = GetServiceURL("FlexReportService");

                        string strErrMsg = string.Empty;
                        // CheckAccessDBSize reports through its out parameters whether sampling is
                        // flagged. When it is not, CheckSamplingProgress is asked whether a
                        // sampling run is under way.
                        _IsLicenseOK.CheckAccessDBSize(ref strErrMsg, out boolSampling, out boolIsFirstTable);

                        if (boolSampling == false)
                        {
                            _IsLicenseOK.CheckSamplingProgress(out boolSampling, out boolIsFirstTable);
                            RegistryKey _myRegSamplechkconfig = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\FirstSampling");

                            // During a sampling run the progress bar is shown, and the clear and
                            // sample-all buttons are disabled so they cannot be started meanwhile.
                            if (boolSampling == true)
                            {
                                this.itemProgressBar.Visible = true;
                                this.btnClearTempDB.Enabled = false;
                                this.btnSamplingAllRecord.Enabled = false;
                            }
                            else
                            {
                                if (_myRegSamplechkconfig != null)
                                {
                                    int iFirstSampling = Convert.ToInt32(_myRegSamplechkconfig.GetValue("iFirstSampling"));
                                    // A finished first sampling shows a full standard bar, then
                                    // returns and skips EnableServicestartButtons.
                                    if (iFirstSampling == 1)
                                    {
                                        this.itemProgressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
                                        this.itemProgressBar.Value = 100;
                                        this.itemProgressBar.Visible = true;
                                        return;
                                    }

                                }
                            }

                        }
                        else
                        {
                            #region Stopping Sampling Service
                            // When CheckAccessDBSize flags sampling, the sampling service is
                            // stopped unless it is already stopped. ServiceStatus first gets the
                            // controller and a 30 second timeout, then Refresh and a half-second
                            // pause bring Status up to date before it is checked.
                            TimeSpan timeout = TimeSpan.FromSeconds(30);
                            ServiceController ctlSamplingService = new ServiceController();
                            ctlSamplingService.MachineName = ".";
                            ctlSamplingService.ServiceName = "FENROTOR FlexReport Sampling Service";
                            ServiceStatus(ctlSamplingService, timeout);
                            ctlSamplingService.Refresh();
                            System.Threading.Thread.Sleep(500);
                            if (!ctlSamplingService.Status.Equals(ServiceControllerStatus.Stopped))
                            {
                                ctlSamplingService.Stop();
                            }



                            #endregion

                        }
                    }
                    // Reached when the chart service is not running, or when no early return
                    // happened above.
                    EnableServicestartButtons();
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("Service connection Failed. " + ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The full exception text goes to the error log under this handler's name as well
                // as to the message box.
                TrackErrorLog("UpdateAppConfig_Load", ex.ToString());
            }

        }

        /// <summary>
        /// Reads the single SamplingInterval value from the SamplingInterval table and selects the
        /// matching cmbInterval entry. "Access" takes a .mdb path in strTempDBName and "SQL" takes
        /// a SQL Server connection string; any other type leaves the interval at -1.
        /// </summary>
        private void ReloadIntervalField(string strDBType, string strTempDBName)
        {
            // -1 marks that no value was read.
            int iInterval = -1;

            try
            {
                if (strDBType == "Access")
                {
                    ADOX.Table adoxTable = new ADOX.Table();
                    ADODB.Connection Conn = new ADODB.Connection();

                    string strAccDBPath = strTempDBName;

                    string strConn;
                    // The Jet 4.0 OLE DB provider opens .mdb files.
                    strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                              "Data Source = " + strAccDBPath;

                    OleDbCommand adoComm = new OleDbCommand();
                    OleDbConnection objAdoConn = new OleDbConnection(strConn);

                    try
                    {
                        objAdoConn.Open();
                        adoComm.Connection = objAdoConn;
                        adoComm.CommandText = "select SamplingInterval from SamplingInterval";

                        // ExecuteScalar returns the first column of the first row; with no rows it
                        // returns null, which converts to 0. Any error while opening or querying
                        // is swallowed and leaves the previous value.
                        iInterval = Convert.ToInt32(adoComm.ExecuteScalar());
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                    }
                    finally
                    {
                        objAdoConn.Close();
                    }
                }
                if (strDBType == "SQL")
                {
                    SqlConnection cnSql = null;
                    try
                    {
                        cnSql = new SqlConnection(strTempDBName);
                        cnSql.Open();

                        SqlCommand adoComm = new SqlCommand("select SamplingInterval from SamplingInterval", cnSql);
                        iInterval = Convert.ToInt32(adoComm.ExecuteScalar());

                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // ConnectionState.Closed is 0, so only a connection that was opened gets
                        // closed.
                        if (cnSql != null && cnSql.State != 0)
                        {
                            cnSql.Close();
                        }
                    }
                }

                // Maps minutes to list positions: 0 or -1 gives index 9, 1 to 10 give iInterval -
                // 1 (5 gives index 4), and 15, 20, 30 and 60 give indexes 10 to 13. Other values,
                // such as 12, leave the current selection.
                if (iInterval == 0 || iInterval == -1)
                {
                    this.cmbInterval.SelectedIndex = 9;
                }
                else if (iInterval <= 10)
                {
                    this.cmbInterval.SelectedIndex = iInterval - 1;
                }
                else if (iInterval == 15)
                {
                    this.cmbInterval.SelectedIndex = 10;
                }
                else if (iInterval == 20)
                {
                    this.cmbInterval.SelectedIndex = 11;
                }
                else if (iInterval == 30)
                {
                    this.cmbInterval.SelectedIndex = 12;
                }
                else if (iInterval == 60)
                {
                    this.cmbInterval.SelectedIndex = 13;
                }
            }

            catch (Exception ex)
            {
                // On any failure the interval falls back to index 9; the exception message is then
                // matched, in upper case, against known texts to pick a readable message.
                this.cmbInterval.SelectedIndex = 9;



                if (ex.Message.ToUpper().ToString().Trim().Contains("SERVER WAS NOT FOUND OR WAS NOT ACCESSIBLE"))
                {
                    MessageBoxEx.Show(this, "The SQL server was not found or was not accessible.\n Verify that the instance name and credentials are correct", "FENROTOR FlexReport Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
                else if (ex.Message.ToUpper().ToString().Trim().Contains("NO ENDPOINT LISTENING"))
                {
                    MessageBoxEx.Show(this, "The Services running on server is not accessible from client machine.\n Make sure you have access permission rights", "FENROTOR FlexReport Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
                else if (ex.Message.ToUpper().ToString().Trim().Contains("LOGIN FAILED FOR USER"))
                {
                    MessageBoxEx.Show(this, "The SQL user has no rights to access the Database.\n Make sure you have grant ‘sysadmin’ role to it", "FENROTOR FlexReport Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                }
                else
                {
                    MessageBoxEx.Show(this, "ReloadIntervalField :" + ex.ToString(), "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Every failure here is logged with its full text, whichever message was shown.
                TrackErrorLog("ReloadIntervalField", ex.ToString());
            }
        }


    }
}
