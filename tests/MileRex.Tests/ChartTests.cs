/*
 * Runs every chart class against the chart service's sample data and checks what each one writes:
 * a PNG, a "no data" text file, a mail with the picture attached, or a workbook.
 * ChartServiceProcess starts the service executable under mono and waits until its port accepts
 * connections. ChartTests shares StartedService with the scheduling tests through the "Service"
 * collection. Each request is built by ChartRequest.For from a class name and a
 * semicolon-separated list of Name=value choices. One test calls ClsContinuous directly and
 * compares its series with the table it exported.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Data;
using Xceed.Chart;
using Xceed.Chart.Core;
using SoldeVo;
using Tests;
using Xunit;

namespace MileRex.Tests
{
    /// <summary>Starts the Chart Service stand-in (stubs/ChartService) on its sample data.</summary>
    public static class ChartServiceProcess
    {
        public static Process Start()
        {
            // From the test output folder tests/MileRex.Tests/bin/Debug/net48, five ".." steps
            // reach the repository root.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ChartService/bin/Debug/net48/FENROTOR FlexReport Chart Service.exe"));
            // The path is quoted because the executable's name contains spaces; the working
            // directory is set to its folder so that relative paths the service uses resolve
            // there.
            Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exe) });
            // Tries to connect up to 100 times, 200 ms apart, so at most about 20 s; the process
            // is returned either way.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", 8731).Close(); break; }
                catch (SocketException) { Thread.Sleep(200); }
            }
            return process;
        }
    }

    [Collection("Service")]
    public class ChartTests
    {
        private readonly StartedService svc;

        public ChartTests(StartedService svc)
        {
            this.svc = svc;
        }

        /// <summary>
        /// Each case is a chart class and its choices; some classes appear several times with
        /// different group, chart type or fill settings.
        /// </summary>
        [Theory]
        [InlineData("ClsContinuous", "")]
        [InlineData("ClsContinuousMultiInOneAndMultiple", "GroupName=Features - Servers;MultipleInOne=Features")]
        [InlineData("ClsContinuousMultiple", "GroupName=Servers - Features")]
        [InlineData("ClsContinuousMultipleInOne", "GroupName=Features - Servers;MultipleInOne=Features")]
        [InlineData("ClsHistogramChart", "")]
        [InlineData("ClsHistogramMultiChart", "GroupName=Servers - Features")]
        [InlineData("ClsHourChartMultipleInOneAndMultiple", Hours + ";HoursItemList=CAD_DESIGN,SIM_SOLVER;HoursItemDescList=CAD_DESIGN,SIM_SOLVER")]
        [InlineData("ClsHoursChart", Hours)]
        [InlineData("ClsMultipleHoursChart", Hours + ";HoursItemList=CAD_DESIGN,SIM_SOLVER;HoursItemDescList=CAD_DESIGN,SIM_SOLVER")]
        [InlineData("ClsMinMaxAvgChart", "GroupName=Servers - Features;MaxLine=true")]
        [InlineData("ClsMinMaxAvgMultiple", "GroupName=Servers - Features;MinLine=true;AvgLine=true")]
        [InlineData("ClsPerDay", "GroupName=Features - Servers;MultipleInOne=Features")]
        [InlineData("ClsPerDayMultiple", "GroupName=Features - Servers;MultipleInOne=Features")]
        [InlineData("ClsStackMultipleInOneMultiple", "GroupName=Features - Servers;MultipleInOne=Features")]
        [InlineData("ClsStackMultipleInOneMultiple", "GroupName=Features - Servers;MultipleInOne=Features;SelectedTabName=Group;IChaartTypeSelected=2;FromDate=2026-12-07 00:30")]
        [InlineData("ClsStackMultipleOne", "GroupName=Features - Servers;MultipleInOne=Features;SelectedTabName=Group;IChaartTypeSelected=2;FromDate=2026-12-07 00:30")]
        [InlineData("ClsStackMultipleOne", "GroupName=Features - Servers;MultipleInOne=Features")]
        [InlineData("ClsStackMultipleOne", "GroupName=Features - Servers;MultipleInOne=Features;IChaartTypeSelected=2;BFillEffectChecked=true;AppNameList=NONE,CAD_DESIGN;AppNameDescList=NONE,CAD_DESIGN")]
        [InlineData("ClsUniqueUserChart", "")]
        [InlineData("clsUniqueUserMultiple", "GroupName=Servers - Features")]
        [InlineData("clsUniqueUserMultipleInOne", "GroupName=Features - Servers;MultipleInOne=Servers;ServerNameList=LICSRV01,LICSRV02;ServerNameDescList=LICSRV01,LICSRV02")]
        [InlineData("clsUniqueUserMultipleInOneAndMultiple", "GroupName=Features - Servers;MultipleInOne=Servers;ServerNameList=LICSRV01,LICSRV02;ServerNameDescList=LICSRV01,LICSRV02")]
        [InlineData("ClsStackMultipleOneMoreInterval", "GroupName=Features - Servers;MultipleInOne=Features")]
        [InlineData("ClsStackMultipleInOneMultipleMoreInterval", "GroupName=Features - Servers;MultipleInOne=Features")]
        [InlineData("ClsStackMultipleInOneMultipleMoreInterval", "GroupName=Features - Servers;MultipleInOne=Features;IChaartTypeSelected=2;BFillEffectChecked=true;AppNameList=NONE,CAD_DESIGN;AppNameDescList=NONE,CAD_DESIGN")]
        public void ChartTypeRendersAPictureOfTheData(string chartClass, string choices)
        {
            // Each class gets its own temp folder, which is deleted in finally even when the
            // assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), "MileRexCharts", chartClass);
            Directory.CreateDirectory(folder);
            try
            {
                svc.Client.CreateAutoChart(ChartRequest.For(chartClass, choices), new AutoChartScheduleInfo { ImageSavePath = folder, ImageName = chartClass, ImageWidth = 800, ImageHeight = 500 });

                // No FixedFileName is set, so the test looks for any PNG rather than a set name.
                Assert.NotEmpty(Directory.GetFiles(folder, "*.png"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FilterWithNoDataWritesTheNoDataText()
        {
            string folder = Path.Combine(Path.GetTempPath(), "MileRexCharts", "NoData");
            Directory.CreateDirectory(folder);
            try
            {
                // The filter pairs an application with a server that the sample data is expected
                // to have no rows for.
                svc.Client.CreateAutoChart(ChartRequest.For("ClsUniqueUserChart", "AppName=SIM_SOLVER;ServerName=LICSRV01"), new AutoChartScheduleInfo { ImageSavePath = folder, ImageName = "Empty", ImageWidth = 800, ImageHeight = 500 });

                Assert.Empty(Directory.GetFiles(folder, "*.png"));
                Assert.StartsWith("There is no data based on this Filter", File.ReadAllText(Path.Combine(folder, "Empty.txt")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ScheduleWithSendMailMailsThePicture()
        {
            string folder = Path.Combine(Path.GetTempPath(), "MileRexCharts", "Mail");
            Directory.CreateDirectory(folder);
            StringBuilder received = new StringBuilder();
            // Runs a local SMTP debugging server that prints each message it receives; -u turns
            // off output buffering so lines arrive as they are printed.
            Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:25") { UseShellExecute = false, RedirectStandardOutput = true });
            // Output lines arrive on another thread, so the lock guards both appending and
            // reading.
            smtp.OutputDataReceived += (sender, line) => { lock (received) received.AppendLine(line.Data); };
            smtp.BeginOutputReadLine();
            Func<string> text = () => { lock (received) return received.ToString(); };
            try
            {
                // Gives the SMTP server time to start listening before the chart is mailed.
                Thread.Sleep(2000);
                svc.Client.CreateAutoChart(ChartRequest.For("ClsUniqueUserChart", ""), new AutoChartScheduleInfo { ImageSavePath = folder, ImageName = "Mailed", ImageWidth = 800, ImageHeight = 500, FixedFileName = true, SendMail = true, SendMailTo = "ops@example.com", MailSubject = "Unique users", MailContent = "The chart." });

                // Waits at most 20 × 0.5 s = 10 s for the attachment name to show up.
                for (int i = 0; i < 20 && !text().Contains("Mailed.png"); i++)
                    Thread.Sleep(500);
                Assert.Contains("Subject: Unique users", text());
                Assert.Contains("attachment; filename=Mailed.png", text());
            }
            finally
            {
                smtp.Kill();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ContinuousChartDrawsTheUsedLicencesOfTheData()
        {
            // Called directly so that the returned controls can be inspected; the image folder is
            // never created.
            ChartControl[] charts = new ClsContinuous().ContinuousChart(ChartRequest.For("ClsContinuous", ""), new AutoChartScheduleInfo { ImageSavePath = Path.GetTempPath() + "MileRexMissing", ImageName = "x" });

            // The table the service returned, as the chart keeps it for export.
            DataTable returned = Global.dtExportData[0];
            // Single throws unless exactly one scatter series has this name.
            XYScatterSeries used = charts[0].Charts[0].Series.OfType<XYScatterSeries>().Single(series => series.Name == "Used Licenses");
            Assert.NotEmpty(returned.Rows);
            foreach (DataRow row in returned.Rows)
                Assert.Equal(Convert.ToInt32(row["UsedLic"]), Convert.ToInt32(used.Values[used.XValues.IndexOf(Convert.ToDateTime(row["dtDateTime"]).ToOADate())]));
        }

        /// <summary>
        /// Has to be const so the InlineData attributes can concatenate it.
        /// </summary>
        private const string Hours = "GroupName=Features;HoursFeature=true;CHoursFeatures=CAD_DESIGN;CHoursFeaturesDec=CAD_DESIGN;MultipleInOne=Not In Use;HoursUsedCmbSelectedString=All";

        [Fact]
        public void DetailedListReportWritesTheWorkbook()
        {
            string folder = Path.Combine(Path.GetTempPath(), "MileRexCharts", "ClsDetailedListReport");
            Directory.CreateDirectory(folder);
            try
            {
                // With FixedFileName set, the workbook is expected under the ImageName exactly, as
                // List.xlsx.
                svc.Client.CreateAutoChart(ChartRequest.For("ClsDetailedListReport", ""), new AutoChartScheduleInfo { ImageSavePath = folder, ImageName = "List", FixedFileName = true });

                Assert.True(File.Exists(Path.Combine(folder, "List.xlsx")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
