using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using UpdateConfig;
using Xunit;

namespace JalroLio.Tests
{
    /// <summary>
    /// The configurator's jobs on config files made beside the test assembly, where its code looks for them.
    /// </summary>
    public class ConfiguratorTests : IDisposable
    {
        /// <summary>
        /// File names of the four services' configs, each looked up beside the configurator;
        /// Dispose deletes every one of them from both Dir and Folder.
        /// </summary>
        private const string Chart = "FENROTOR FlexReport Chart Service.exe.config";
        private const string Sampling = "FENROTOR FlexReport Sampling Service.exe.config";
        private const string AutoChart = "FENROTOR FlexReport Auto Chart Service.exe.config";
        private const string Configurator = "FENROTOR FlexReport Service Configurator.exe.config";

        /// <summary>
        /// Every connection string starts with "old" values and the default database is
        /// Connectionstring, so a test can see each value replaced and the default switched to
        /// ConnectionStringServer or ConnectionstringAccess.
        /// </summary>
        private const string ConnectionStrings =
            "<connectionStrings><add name='ConnectionstringAccess' connectionString='Provider=Microsoft.Jet.OLEDB.4.0;Data Source=old.mdb' />" +
            "<add name='ConnectionStringServer' connectionString='server=old;Initial Catalog=old;User ID=old;Password=old;Integrated Security=false;' />" +
            "<add name='Connectionstring' connectionString='server=old;Initial Catalog=old;Integrated Security=true;' /></connectionStrings>" +
            "<dataConfiguration defaultDatabase='Connectionstring' />";

        /// <summary>
        /// Both the ChartInfoURL setting and the service endpoint start at old:1; SetClientValue
        /// must rewrite both, and it fails when the system.serviceModel section is missing.
        /// </summary>
        private const string ChartConfig =
            "<configuration><appSettings><add key='ChartInfoURL' value='http://old:1/Service' /></appSettings>" + ConnectionStrings +
            "<system.serviceModel><services><service name='MyService'><endpoint address='http://old:1/Service' /></service></services></system.serviceModel></configuration>";

        /// <summary>
        /// The Auto Chart config has its own URL at old:2 and a client endpoint pointing at the
        /// chart service on old:1; after a configure the client must follow the chart port, 8731,
        /// and the rest the auto port, 8732.
        /// </summary>
        private const string AutoChartConfig =
            "<configuration><appSettings><add key='ServiceURL' value='http://old:2/AutoChartService' /></appSettings>" +
            "<system.serviceModel><services><service name='MyAutoService'><endpoint address='http://old:2/AutoChartService' /></service></services>" +
            "<client><endpoint address='http://old:1/Service' /></client></system.serviceModel></configuration>";

        /// <summary>
        /// The chart service URL is a parameter, so the Load test can point the configurator at the
        /// service it hosts on 8751; the Auto Chart URL stays fixed.
        /// </summary>
        private static string ConfiguratorConfig(string flexReportUrl)
        {
            return "<configuration><applicationSettings><JalroLio.Properties.Settings>" +
                "<setting name=\"FENROTORFlexReportService\" serializeAs=\"String\"><value>" + flexReportUrl + "</value></setting>" +
                "<setting name=\"FENROTORAutoChartService\" serializeAs=\"String\"><value>http://127.0.0.1:8752/AutoChartService/</value></setting>" +
                "</JalroLio.Properties.Settings></applicationSettings></configuration>";
        }

        /// <summary>
        /// Joined to file names by plain concatenation, not Path.Combine, so a file lands exactly
        /// at BaseDirectory + name; when the base directory has no trailing separator that path is
        /// beside the folder, not inside it, and Folder covers the other case.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        private static void Write(string file, string xml)
        {
            File.WriteAllText(Dir + file, xml);
        }

        private static string Value(string file, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Dir + file);
            // SelectSingleNode gives null when nothing matches, so a missing node fails the test
            // with a NullReferenceException rather than returning an empty string.
            return doc.SelectSingleNode(xpath).InnerText;
        }

        /// <summary>The base directory with the one trailing separator that a started program's has.</summary>
        private static readonly string Folder = Path.GetFullPath(Dir + Path.DirectorySeparatorChar);
        /// <summary>
        /// Five levels up from Folder; for example, a Folder of
        /// R/tests/JalroLio.Tests/bin/Debug/net48/ gives R/, where stubs/, PelbeRix/, MileRex/ and
        /// JalroLio/ are read from.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Folder + "../../../../../");
        /// <summary>
        /// The trailing backslash lets the subkey names Configured, ServicePriority and the rest be
        /// appended directly.
        /// </summary>
        private const string ServiceKey = @"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\";

        public void Dispose()
        {
            foreach (string file in new[] { Chart, Sampling, AutoChart, Configurator })
            {
                // File.Delete does not throw for a missing file, so deleting from both places is
                // harmless: direct tests write through Dir, while Install copies through Folder.
                File.Delete(Dir + file);
                File.Delete(Folder + file);
            }
            // Passing false makes a missing key no error; removing Configured keeps one test's
            // configured state from reaching the next.
            foreach (string key in new[] { "Configured", "ServicePriority", "PrecisionValue", "PrecisionMinute", "FirstSampling" })
                Registry.LocalMachine.DeleteSubKeyTree(ServiceKey + key, false);
        }

        /// <summary>
        /// The configs as the projects ship them, beside the configurator as an installed product keeps
        /// them, and the SQL Server stand-in started on a new database file of its sample data.
        /// </summary>
        private static Process Install()
        {
            File.Copy(Root + "stubs/ChartService/App.config", Folder + Chart, true);
            File.Copy(Root + "PelbeRix/App.config", Folder + Sampling, true);
            File.Copy(Root + "MileRex/App.config", Folder + AutoChart, true);
            File.Copy(Root + "JalroLio/App.config", Folder + Configurator, true);
            string database = Path.Combine(Path.GetTempPath(), "JalroLioConfigurator.db");
            File.Delete(database);
            // The script path and database path are quoted because both can hold spaces; standard
            // output is redirected so the first line can be awaited.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Root + "stubs/SqlServer/sqlserver.py\" \"" + database + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Its first line says that it listens; each later one, a message it received.
            ManualResetEventSlim listening = new ManualResetEventSlim();
            // Every line sets the event, but only the first one counts here; the handler must be
            // attached before BeginOutputReadLine starts reading.
            server.OutputDataReceived += (s, e) => listening.Set();
            server.BeginOutputReadLine();
            Assert.True(listening.Wait(TimeSpan.FromSeconds(30)), "the SQL Server stand-in did not start");
            return server;
        }

        private static void Stop(Process server)
        {
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>The first column of each row of a query run on the stand-in.</summary>
        private static List<string> Query(string sql)
        {
            List<string> rows = new List<string>();
            using (SqlConnection connection = new SqlConnection("server=127.0.0.1;Initial Catalog=FENROTORFlexReport;User ID=sa;Password=;"))
            {
                connection.Open();
                using (SqlDataReader reader = new SqlCommand(sql, connection).ExecuteReader())
                    while (reader.Read()) rows.Add(Convert.ToString(reader[0]));
            }
            return rows;
        }

        /// <summary>
        /// Makes the form on a UI thread by its constructor (its load, which checks the licence, does not
        /// run), takes the steps there, and returns the text of each message box shown, each closed as OK
        /// closes it, and in <paramref name="read"/> what the steps read back. This runs in an application
        /// domain whose base directory ends in a separator, as a started program's does (the test host's
        /// does not); Mono's registry there is its own until written out, so the steps read it there.
        /// </summary>
        private static List<string> OnForm(Func<UpdateAppConfig, object> steps, out object read)
        {
            // ApplicationBase is Folder, which ends in a separator, so the configurator in this
            // domain looks for its configs where Install put them.
            AppDomain domain = AppDomain.CreateDomain("Configurator", null, new AppDomainSetup { ApplicationBase = Folder });
            try
            {
                // The steps and everything that comes back (the read value, the message texts, the
                // failure) cross between domains through SetData and GetData, so they must be
                // values that can be passed that way: registry values, string arrays, strings or
                // null.
                domain.SetData("steps", steps);
                // DoCallBack runs RunSteps synchronously inside the new domain, so every result is
                // stored before the lines below read it.
                domain.DoCallBack(RunSteps);
                // The failure is an exception's full text, so a failed step shows its stack trace
                // in this assert's message.
                Assert.Null(domain.GetData("failure"));
                read = domain.GetData("read");
                return (List<string>)domain.GetData("shown");
            }
            finally
            {
                // Unloading in finally removes the form and the domain's registry view even when
                // an assert above fails.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// The steps run synchronously on the UI thread. When a handler shows a message box, the
        /// box's modal loop pumps messages, so the timer fires, records the text and closes the
        /// box, and the handler then goes on.
        /// </summary>
        private static void RunSteps()
        {
            List<string> shown = new List<string>();
            // The form and the timer are both created on this thread, because a Windows Forms
            // timer ticks only on the thread that created it and only while that thread pumps
            // messages.
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (UpdateAppConfig form = new UpdateAppConfig())
                    using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 300 })
                    {
                        ok.Tick += (s, e) =>
                        {
                            // Mono's message box draws its text itself and keeps it in msgbox_text.
                            foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                            {
                                // The list is copied first, because closing a box changes
                                // OpenForms; if the field is missing, GetField gives null and the
                                // cast call throws, which is reported as the failure.
                                shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                                box.Close();
                            }
                        };
                        ok.Start();
                        AppDomain.CurrentDomain.SetData("read", ((Func<UpdateAppConfig, object>)AppDomain.CurrentDomain.GetData("steps"))(form));
                    }
                }
                catch (Exception e)
                {
                    // The exception is stored as a string, so it can cross back to the calling
                    // domain.
                    AppDomain.CurrentDomain.SetData("failure", e.ToString());
                }
            });
            // Windows Forms controls and message boxes need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // After 120 seconds the steps count as hung; the texts gathered so far are still
            // stored below, for the caller to read.
            if (!ui.Join(TimeSpan.FromSeconds(120)))
                AppDomain.CurrentDomain.SetData("failure", "the steps did not end");
            AppDomain.CurrentDomain.SetData("shown", shown);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too; Single throws when the name is missing or matches
            // more than one control.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a control of the form as the mouse does: its Click event runs the handler that the designer hooked.</summary>
        private static void Click(Form form, string name)
        {
            // OnClick is protected, so it is invoked by reflection; the click raises the Click
            // event whether or not the form is shown.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(form, name), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Configure_WritesPortsUrlsAndSqlConnectionIntoEachServicesConfig()
        {
            Write(Chart, ChartConfig);
            Write(Sampling, "<configuration>" + ConnectionStrings + "</configuration>");
            Write(AutoChart, AutoChartConfig);
            Write(Configurator, ConfiguratorConfig("http://old:1/Service"));
            UpdateConfigClass config = new UpdateConfigClass();

            Assert.True(config.SetClientValue("host:8731"));
            Assert.True(config.SetAutoServicePortValue("host:8732", "host:8731"));
            Assert.True(config.SetClientTestValue("host:8731"));
            Assert.True(config.SetAutoServicePortValueToConfigurator("host:8732"));
            // The SQL calls write the server, database, login and password, and
            // ReadConfigValue("") reads them back into the strSql fields checked below.
            config.UpdateInstance("sa", "pw", "dbhost", "FlexDB", "", "SQL");
            config.UpdateInstanceSampling("sa", "pw", "dbhost", "FlexDB", "", "SQL");
            config.ReadConfigValue("");

            Assert.Equal("http://host:8731/Service", Value(Chart, "//appSettings/add[@key='ChartInfoURL']/@value"));
            Assert.Equal("http://host:8731/Service", Value(Chart, "//services/service/endpoint/@address"));
            Assert.Equal("http://host:8732/AutoChartService", Value(AutoChart, "//appSettings/add[@key='ServiceURL']/@value"));
            Assert.Equal("http://host:8732/AutoChartService", Value(AutoChart, "//services/service/endpoint/@address"));
            Assert.Equal("http://host:8731/Service", Value(AutoChart, "//client/endpoint/@address"));
            Assert.Equal("http://host:8731/Service", Value(Configurator, "//setting[@name='FENROTORFlexReportService']/value"));
            Assert.Equal("http://host:8732/AutoChartService", Value(Configurator, "//setting[@name='FENROTORAutoChartService']/value"));
            Assert.Equal("ConnectionStringServer", config.ReadDefaultConnectionString());
            Assert.Equal(new[] { "dbhost", "FlexDB", "sa", "pw" }, new[] { config.strSqlServerName, config.strSqlDatabase, config.strSqlUserId, config.strSqlPassword });
            Assert.Equal("ConnectionStringServer", Value(Sampling, "//dataConfiguration/@defaultDatabase"));
            // A space comes before Integrated Security=false in the written string, and the assert
            // expects it exactly.
            Assert.Equal("server=dbhost;Initial Catalog=FlexDB;User ID=sa;Password=pw; Integrated Security=false;", Value(Sampling, "//add[@name='ConnectionStringServer']/@connectionString"));
        }

        [Fact]
        public void Configure_Access_WritesTheJetConnectionAndReadsThePathBack()
        {
            Write(Chart, ChartConfig);
            Write(Sampling, "<configuration>" + ConnectionStrings + "</configuration>");
            UpdateConfigClass config = new UpdateConfigClass();

            // The mdb path goes after Data Source= in the Jet string, and ReadConfigValue returns
            // it in strThird.
            config.UpdateInstancemdb("/data/Flex.mdb", "");
            config.UpdateInstancemdbSampling("/data/Flex.mdb", "");
            config.ReadConfigValue("");

            Assert.Equal("ConnectionstringAccess", config.ReadDefaultConnectionString());
            Assert.Equal("/data/Flex.mdb", config.strThird);
            Assert.Equal("ConnectionstringAccess", Value(Sampling, "//dataConfiguration/@defaultDatabase"));
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=/data/Flex.mdb", Value(Sampling, "//add[@name='ConnectionstringAccess']/@connectionString"));
        }

        [Fact]
        public void SetClientValue_ChartConfigWithoutServiceModel_FailsAndLeavesTheFile()
        {
            Write(Chart, "<configuration><appSettings><add key='ChartInfoURL' value='http://old:1/Service' /></appSettings></configuration>");

            // It returns false and leaves even the appSettings value unchanged, so a failed call
            // writes nothing at all.
            Assert.False(new UpdateConfigClass().SetClientValue("host:8731"));
            Assert.Equal("http://old:1/Service", Value(Chart, "//appSettings/add[@key='ChartInfoURL']/@value"));
        }

        [Fact]
        public void Configure_SqlServer_CreatesTheIntervalTableAndIndexesAndWritesThePriority()
        {
            Process server = Install();
            try
            {
                object priority;
                List<string> shown = OnForm(form =>
                {
                    // Clicking optSQL chooses SQL Server before the configure; interval index 3 is
                    // stored as SamplingInterval 4 and priority index 1 as iProcPriority 1, as the
                    // asserts show.
                    Click(form, "optSQL");
                    Find<ComboBox>(form, "cmbInterval").SelectedIndex = 3;
                    Find<ComboBox>(form, "cmbProcessPriority").SelectedIndex = 1;
                    Click(form, "btnConfigure");
                    // The registry is read inside the steps, because this domain's registry view
                    // is only written out later.
                    return Registry.LocalMachine.OpenSubKey(ServiceKey + "ServicePriority").GetValue("iProcPriority");
                }, out priority);

                Assert.Equal(new[]
                {
                    "This can take several minutes (depending on database size) if non-existing indexes need to be created in the database.",
                    "FENROTOR FlexReport Chart Service: Configured Successfully. Currently Running On Port: 8731\nFENROTOR FlexReport Auto Chart Service: Configured Successfully. Currently Running On Port: 8732",
                }, shown);
                Assert.Equal(1, priority);
                // Ports 8731 and 8732 in the second message come from the shipped configs that
                // Install copied.
                Assert.Equal(new[] { "4" }, Query("select SamplingInterval from SamplingInterval"));
                // The stand-in keeps its database in SQLite.
                Assert.Equal(new[] { "IDIndex", "IX_UserDetailedLogTemp", "groupindex" }, Query("select name from pragma_index_list('UserDetailedLogTemp') order by name"));
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void TestDbConnection_ReportsTheLoginsMissingPermission()
        {
            Process server = Install();
            try
            {
                object read;
                List<string> shown = OnForm(form =>
                {
                    // As a Configure before it leaves it.
                    Registry.LocalMachine.CreateSubKey(ServiceKey + "Configured").SetValue("Configure", "true");
                    Click(form, "optSQL");
                    Click(form, "btnTestConnection");
                    Query("delete from fn_my_permissions where permission_name = 'DELETE'");
                    Click(form, "btnTestConnection");
                    return null;
                }, out read);

                Assert.Equal(new[] { "Database Connection Succeeded", "Database connection succeeded, but there is no Permission to Delete the data for this User." }, shown);
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void LoadSqlServers_ListsTheServerThatAnswersTheBrowse_ItsDatabasesLoadByThatName()
        {
            Process server = Install();
            try
            {
                object lists;
                List<string> shown = OnForm(form =>
                {
                    Click(form, "optSQL");
                    Click(form, "btnRefreshServer");
                    string[] servers = Find<ComboBox>(form, "cmbDataServer").Items.Cast<object>().Select(Convert.ToString).ToArray();
                    Click(form, "btnConnectServer");
                    return new[] { servers, Find<ComboBox>(form, "cmbDBName").Items.Cast<object>().Select(Convert.ToString).ToArray() };
                }, out lists);

                Assert.Empty(shown);
                Assert.Equal(new[] { new[] { Environment.MachineName }, new[] { "FENROTORFlexReport" } }, lists);
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void StartServices_RunsTheTickedChartServiceFromItsImagePathAndSetsItAutomatic_StopServicesEndsItByName()
        {
            const string service = @"SYSTEM\CurrentControlSet\Services\FENROTOR FlexReport Chart Service";
            // Mono is copied under the service's name so the process it starts bears that name,
            // which is what stopping the service by name depends on.
            Directory.CreateDirectory(Path.GetDirectoryName(ChartProcess));
            File.Copy("/usr/bin/mono", ChartProcess, true);
            File.Copy(Root + "JalroLio/App.config", Folder + Configurator, true);
            try
            {
                object start;
                List<string> shown = OnForm(form =>
                {
                    // As an installer registers the service and a Configure before it leaves it.
                    string dir = Root + "stubs/ChartService/bin/Debug/net48";
                    // ImagePath is a shell command that first changes into the stub's output
                    // folder, then runs its exe with the renamed Mono.
                    Registry.LocalMachine.CreateSubKey(service).SetValue("ImagePath", "cd \"" + dir + "\" && \"" + ChartProcess + "\" \"" + dir + "/FENROTOR FlexReport Chart Service.exe\"");
                    Registry.LocalMachine.CreateSubKey(ServiceKey + "Configured").SetValue("Configure", "true");
                    // Only the chart service is ticked, so the message names only that service.
                    Find<CheckBox>(form, "chkFENROTORFlexReportService").Checked = true;
                    Find<CheckBox>(form, "chkFENROTORSamplingService").Checked = false;
                    Find<CheckBox>(form, "chkFENROTORAutoChartService").Checked = false;
                    Find<ComboBox>(form, "cmbInterval").SelectedIndex = 3;
                    Click(form, "btnStartService");
                    return Registry.LocalMachine.OpenSubKey(service).GetValue("Start");
                }, out start);

                Assert.Equal(new[] { "FENROTOR FlexReport Chart Service: Started Successfully\n\n" }, shown);
                // A Start value of 2 in a service's registry key means automatic start.
                Assert.Equal(2, start);
                // Up to 60 tries half a second apart, so the service has about 30 seconds to come
                // up.
                Assert.StartsWith("FlexReport Chart Service stand-in", ChartAnswer(60));

                object none;
                shown = OnForm(form => { Click(form, "btnStopService"); return null; }, out none);

                Assert.Equal(new[] { "FENROTOR FlexReport Chart: Service stopped\n\n" }, shown);
                // One try only, because a stopped service must already refuse the connection.
                Assert.Null(ChartAnswer(1));
            }
            finally
            {
                System.ServiceProcess.ServiceController chart = new System.ServiceProcess.ServiceController { ServiceName = "FENROTOR FlexReport Chart Service" };
                // The service is stopped here too in case an assert failed before the Stop button
                // was clicked; the registry key and the Mono copy go afterwards.
                if (chart.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                    chart.Stop();
                chart.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                Registry.LocalMachine.DeleteSubKeyTree(service, false);
                Directory.Delete(Path.GetDirectoryName(ChartProcess), true);
            }
        }

        /// <summary>
        /// As an installer registers the Chart Service: a copy of Mono's runtime named as the service, in a folder
        /// of its own, runs its exe, so that its process bears the service's name as on Windows.
        /// </summary>
        private static readonly string ChartProcess = Path.Combine(Path.GetTempPath(), "JalroLioChartService", "FENROTOR FlexReport Chart Service");

        /// <summary>
        /// The Chart Service stand-in's answer on 8731, tried up to <paramref name="tries"/> times half a second
        /// apart; null when it does not answer. Each try takes a new channel, as a failed one stays faulted.
        /// </summary>
        private static string ChartAnswer(int tries)
        {
            for (int i = 0; i < tries; i++)
            {
                // A new factory and channel are made on each try, because a channel that has
                // failed stays faulted; CommunicationException also covers an endpoint that is not
                // listening.
                try { return new ChannelFactory<ChartService.IMyService>(new BasicHttpBinding(), "http://127.0.0.1:8731/Service").CreateChannel().testcontract(); }
                catch (CommunicationException) { Thread.Sleep(500); }
            }
            return null;
        }

        [Fact]
        public void Load_ChartServiceRefusesTheLicence_ShowsTheMessageAndClosesTheForm()
        {
            const string url = "http://127.0.0.1:8751/FlexReportChartService/";
            Write(Configurator, ConfiguratorConfig(url));
            // The stub chart service is hosted in this process at the URL the configurator's
            // config names, and it refuses the licence when the form's Load asks for it.
            ServiceHost host = new ServiceHost(typeof(ChartService.MyService), new Uri(url));
            host.AddServiceEndpoint(typeof(ChartService.IMyService), new BasicHttpBinding(), string.Empty);
            host.Open();
            try
            {
                List<string> shown = new List<string>();
                UpdateAppConfig form = null;
                // Unlike OnForm, this runs in the test host's domain and uses Application.Run, so
                // Load (and with it the licence check) runs. IsBackground keeps a hung form from
                // keeping the test process alive.
                Thread ui = new Thread(() =>
                {
                    form = new UpdateAppConfig();
                    // Answers each message box the form shows, noting its caption.
                    System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 500 };
                    ok.Tick += (s, e) =>
                    {
                        foreach (Form box in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                            if (box != form) { shown.Add(box.Text); box.Close(); }
                    };
                    ok.Start();
                    Application.Run(form);
                    ok.Dispose();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();

                // The thread ends only when the form closes itself after the message box, which
                // ends Application.Run.
                Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "the form stayed open");
                Assert.True(form.IsDisposed);
                Assert.Equal(new[] { "FENROTOR FlexReport" }, shown);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
