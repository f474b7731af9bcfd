using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Xceed.Chart;
using Xceed.Chart.Core;
using Tests;
using Xunit;
using TabControl = DevComponents.DotNetBar.TabControl;

namespace SoldeVo.Tests
{
    public class ChartInTabsTests
    {
        /// <summary>
        /// A client's call of a chart class's one-argument entry, against the Chart Service stand-in on its sample data
        /// (App.config). Runs on the test thread, where a message box would fail instead of waiting for a user.
        /// </summary>
        [Fact]
        public void InteractiveEntryAddsATabPerItemHoldingTheChartOfTheData()
        {
            ServiceHost host = new ServiceHost(typeof(ChartService.MyService), new Uri("http://127.0.0.1:8771/Service"));
            host.AddServiceEndpoint(typeof(ChartService.IMyService), new BasicHttpBinding(), string.Empty);
            host.Open();
            try
            {
                TabControl tabs = new TabControl();
                tabs.CreateTab("Chart");
                DataObject request = ChartRequest.For("", "GroupName=Servers - Features");
                request.tabControl = tabs;

                ChartControl[] charts = new ClsContinuousMultiple().MultipleContinuousChart(request);

                Assert.Equal(2, tabs.Tabs.Count);
                Assert.Equal(new[] { "CAD_DESIGN", "SIM_SOLVER" }, new[] { tabs.Tabs[0].Text, tabs.Tabs[1].Text });
                Assert.Same(charts[0], Assert.Single(tabs.Tabs[0].AttachedControl.Controls.Cast<object>()));
                // Each usage row the service returned for CAD_DESIGN on LICSRV02 is a point of the used line.
                LineSeries used = charts[0].Charts[0].Series.OfType<LineSeries>().Single(s => s.Name == "Used Licenses");
                DataTable returned = Global.dtExportData[0];
                Assert.NotEmpty(returned.Rows);
                foreach (DataRow row in returned.Rows)
                    Assert.Equal(Convert.ToInt32(row["UsedLic"]), Convert.ToInt32(used.Values[used.XValues.IndexOf(Convert.ToDateTime(row["dtDateTime"]).ToOADate())]));
            }
            finally
            {
                host.Close();
            }
        }
    }
}
