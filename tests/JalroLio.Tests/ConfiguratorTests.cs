using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using UpdateConfig;
using Xunit;

namespace JalroLio.Tests
{
    /// <summary>
    /// The configurator's jobs on config files made beside the test assembly, where its code looks for them.
    /// </summary>
    public class ConfiguratorTests : IDisposable
    {
        private const string Chart = "FENROTOR FlexReport Chart Service.exe.config";
        private const string Sampling = "FENROTOR FlexReport Sampling Service.exe.config";
        private const string AutoChart = "FENROTOR FlexReport Auto Chart Service.exe.config";
        private const string Configurator = "FENROTOR FlexReport Service Configurator.exe.config";

        private const string ConnectionStrings =
            "<connectionStrings><add name='ConnectionstringAccess' connectionString='Provider=Microsoft.Jet.OLEDB.4.0;Data Source=old.mdb' />" +
            "<add name='ConnectionStringServer' connectionString='server=old;Initial Catalog=old;User ID=old;Password=old;Integrated Security=false;' />" +
            "<add name='Connectionstring' connectionString='server=old;Initial Catalog=old;Integrated Security=true;' /></connectionStrings>" +
            "<dataConfiguration defaultDatabase='Connectionstring' />";

        private const string ChartConfig =
            "<configuration><appSettings><add key='ChartInfoURL' value='http://old:1/Service' /></appSettings>" + ConnectionStrings +
            "<system.serviceModel><services><service name='MyService'><endpoint address='http://old:1/Service' /></service></services></system.serviceModel></configuration>";

        private const string AutoChartConfig =
            "<configuration><appSettings><add key='ServiceURL' value='http://old:2/AutoChartService' /></appSettings>" +
            "<system.serviceModel><services><service name='MyAutoService'><endpoint address='http://old:2/AutoChartService' /></service></services>" +
            "<client><endpoint address='http://old:1/Service' /></client></system.serviceModel></configuration>";

        private static string ConfiguratorConfig(string flexReportUrl)
        {
            return "<configuration><applicationSettings><JalroLio.Properties.Settings>" +
                "<setting name=\"FENROTORFlexReportService\" serializeAs=\"String\"><value>" + flexReportUrl + "</value></setting>" +
                "<setting name=\"FENROTORAutoChartService\" serializeAs=\"String\"><value>http://127.0.0.1:8752/AutoChartService/</value></setting>" +
                "</JalroLio.Properties.Settings></applicationSettings></configuration>";
        }

        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        private static void Write(string file, string xml)
        {
            File.WriteAllText(Dir + file, xml);
        }

        private static string Value(string file, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Dir + file);
            return doc.SelectSingleNode(xpath).InnerText;
        }

        public void Dispose()
        {
            foreach (string file in new[] { Chart, Sampling, AutoChart, Configurator })
                File.Delete(Dir + file);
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
            Assert.Equal("server=dbhost;Initial Catalog=FlexDB;User ID=sa;Password=pw; Integrated Security=false;", Value(Sampling, "//add[@name='ConnectionStringServer']/@connectionString"));
        }

        [Fact]
        public void Configure_Access_WritesTheJetConnectionAndReadsThePathBack()
        {
            Write(Chart, ChartConfig);
            Write(Sampling, "<configuration>" + ConnectionStrings + "</configuration>");
            UpdateConfigClass config = new UpdateConfigClass();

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

            Assert.False(new UpdateConfigClass().SetClientValue("host:8731"));
            Assert.Equal("http://old:1/Service", Value(Chart, "//appSettings/add[@key='ChartInfoURL']/@value"));
        }

        [Fact]
        public void Load_ChartServiceRefusesTheLicence_ShowsTheMessageAndClosesTheForm()
        {
            const string url = "http://127.0.0.1:8751/FlexReportChartService/";
            Write(Configurator, ConfiguratorConfig(url));
            ServiceHost host = new ServiceHost(typeof(ChartService.MyService), new Uri(url));
            host.AddServiceEndpoint(typeof(ChartService.IMyService), new BasicHttpBinding(), string.Empty);
            host.Open();
            try
            {
                List<string> shown = new List<string>();
                UpdateAppConfig form = null;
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
