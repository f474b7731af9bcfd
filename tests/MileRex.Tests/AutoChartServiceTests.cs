using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;
using MileRex;
using SoldeVo;
using Tests;
using Xunit;

namespace MileRex.Tests
{
    /// <summary>Starts the service as the service host does (OnStart) and talks to it over WCF.</summary>
    public sealed class StartedService : IDisposable
    {
        /// <summary>
        /// OnStart reads iProcPriority from this key, so the value has to be written before OnStart
        /// runs; StartSetsPriorityFromRegistryAndAnswers expects 1 to give a BelowNormal process
        /// priority.
        /// </summary>
        public const string PriorityKey = @"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\ServicePriority";
        /// <summary>
        /// The folder the service reads schedules (.xml), disabled schedules (.disabled) and its
        /// Logs subfolder from; paths are built by appending "/" and a name.
        /// </summary>
        public static readonly string Folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/FENROTOR World/FENROTOR FlexReport Service";
        private readonly AutoChartService service = new AutoChartService();
        /// <summary>
        /// Field initializers run before the constructor body, so the chart service is already
        /// listening before OnStart runs.
        /// </summary>
        private readonly Process chartService = ChartServiceProcess.Start();
        /// <summary>
        /// Kept so that Dispose can close the channel factory that Client comes from.
        /// </summary>
        private readonly ChannelFactory<IMyAutoService> factory;
        public readonly IMyAutoService Client;

        public StartedService()
        {
            // CreateSubKey opens the key or creates it, which needs write access to HKLM.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PriorityKey))
                key.SetValue("iProcPriority", 1);
            // OnStart is protected on ServiceBase, so reflection calls it with an empty argument
            // array, much as the service controller would; an exception from it arrives wrapped in
            // TargetInvocationException.
            typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { new string[0] });
            // The binding and address have to match the endpoint that OnStart hosts.
            factory = new ChannelFactory<IMyAutoService>(new BasicHttpBinding(), "http://127.0.0.1:8742/AutoChartService");
            Client = factory.CreateChannel();
        }

        /// <summary>
        /// Returns an empty array while the folder doesn't exist yet, so assertions and cleanup
        /// don't throw; pattern is a Directory.GetFiles wildcard such as "MileRexTest*".
        /// </summary>
        public static string[] Files(string pattern) => Directory.Exists(Folder) ? Directory.GetFiles(Folder, pattern) : new string[0];

        /// <summary>
        /// Teardown runs in reverse: client, chart process, service host, registry key (false means
        /// no error if the key is already gone), then the priority that OnStart changed.
        /// </summary>
        public void Dispose()
        {
            factory.Close();
            chartService.Kill();
            service.AutochartService.Close();
            Registry.LocalMachine.DeleteSubKey(PriorityKey, false);
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Normal;
            // Deletes only top-level files with the test prefix, so the service's own files and
            // Logs are left alone.
            foreach (string f in Files("MileRexTest*"))
                File.Delete(f);
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<StartedService> { }

    [Collection("Service")]
    public class AutoChartServiceTests
    {
        private readonly StartedService svc;

        public AutoChartServiceTests(StartedService svc)
        {
            this.svc = svc;
        }

        /// <summary>
        /// Builds a schedule request whose ImageName is the name the service is expected to store
        /// the schedule under.
        /// </summary>
        private static AutoFlexData Schedule(string name, string updateType, string dailyTime)
        {
            return new AutoFlexData
            {
                DataObjectValue = new DataObject { AppName = "CAD", StrInterval = "60minutes", TimeFrame = "00:00-24:00" },
                AutoChartSchedule = new AutoChartScheduleInfo { ImageName = name, UpdateType = updateType, DailyTime = dailyTime }
            };
        }

        /// <summary>
        /// Writes a schedule file the way the service stores one, without going through the
        /// service. CurrentFileName is set first so that the serialized schedule records its own
        /// path. A null data becomes an empty DataObject.
        /// </summary>
        private static void Store(string name, AutoChartScheduleInfo schedule, DataObject data = null)
        {
            schedule.CurrentFileName = StartedService.Folder + "/" + name + ".xml";
            using (Stream file = File.Create(schedule.CurrentFileName))
                new XmlSerializer(typeof(FENROTORSerialize)).Serialize(file, new FENROTORSerialize { DataObjectValue = data ?? new DataObject(), AutoChartSchedule = schedule });
        }

        /// <summary>
        /// Reads back only the schedule half of a stored file, to see the times the worker wrote.
        /// </summary>
        private static AutoChartScheduleInfo Stored(string name)
        {
            using (Stream file = File.OpenRead(StartedService.Folder + "/" + name + ".xml"))
                return ((FENROTORSerialize)new XmlSerializer(typeof(FENROTORSerialize)).Deserialize(file)).AutoChartSchedule;
        }

        [Fact]
        public void StartSetsPriorityFromRegistryAndAnswers()
        {
            Assert.Equal(ProcessPriorityClass.BelowNormal, Process.GetCurrentProcess().PriorityClass);
            Assert.Equal("test", svc.Client.TestConnection());
        }

        [Fact]
        public void SetSerializeNamesFileFromImageNameAndKeepsItInTheReportFolder()
        {
            // The second save reuses the same ImageName but points CurrentFileName at the temp
            // folder. The test expects nothing to be written there and the schedule to land in the
            // report folder as MileRexTestSave1.
            svc.Client.SetSerialize(Schedule("MileRexTestSave", "Daily", "20991231 080000"));
            AutoFlexData outside = Schedule("MileRexTestSave", "Daily", "20991231 080000");
            outside.AutoChartSchedule.CurrentFileName = Path.GetTempPath() + "MileRexTestOutside.xml";
            svc.Client.SetSerialize(outside);

            Assert.False(File.Exists(outside.AutoChartSchedule.CurrentFileName));
            Assert.Equal("CAD", svc.Client.GetDeSerializeSelectedRptValues("MileRexTestSave").AppName);
            Assert.EndsWith("MileRexTestSave1.xml", svc.Client.GetDeSerializeScheduleData("MileRexTestSave1").CurrentFileName);
        }

        [Fact]
        public void ListsAndDeletesStoredAndDisabledSchedules()
        {
            // List type 1 reads .xml schedules and type 2 reads .disabled files; both return names
            // without their extension.
            Store("MileRexTestList", new AutoChartScheduleInfo { UpdateType = "Daily", DailyTime = "20991231 080000" });
            File.WriteAllText(StartedService.Folder + "/MileRexTestOff.disabled", "");

            Assert.Contains("MileRexTestList", svc.Client.GetReportList(1));
            Assert.Contains("MileRexTestOff", svc.Client.GetReportList(2));
            svc.Client.DeleteReport(1, new List<string> { "MileRexTestList" });
            svc.Client.DeleteReport(2, new List<string> { "MileRexTestOff" });
            Assert.Empty(StartedService.Files("MileRexTestList.xml").Concat(StartedService.Files("MileRexTestOff.disabled")));
        }

        [Fact]
        public void WorkerRunsDueSchedulesAndMovesTheirNextTime()
        {
            // Every due time is one day in the past except MonthlyThe (a month ahead),
            // MonthlyLater (40 days ahead, not due, so it must stay unchanged) and Broken, whose
            // "soon" can't be parsed as a time. Hourly schedules are expected to move to now+30
            // minutes whether the stored time is past or empty. Daily, with every weekday set,
            // moves to tomorrow. Monthly on today's date moves one month on.
            DateTime now = DateTime.Now;
            string past = now.AddDays(-1).ToString("yyyyMMdd HHmmss");
            Store("MileRexTestHourly", new AutoChartScheduleInfo { UpdateType = "Hourly", HourlyTime = 30, DailyTime = past });
            Store("MileRexTestHourlyNew", new AutoChartScheduleInfo { UpdateType = "Hourly", HourlyTime = 30, DailyTime = "" });
            string pictures = Path.Combine(Path.GetTempPath(), "MileRexTestDaily");
            Directory.CreateDirectory(pictures);
            Store("MileRexTestDaily", new AutoChartScheduleInfo { UpdateType = "Daily", DailyTime = past, D_Sunday = true, D_Monday = true, D_Tuesday = true, D_Wednesday = true, D_Thursday = true, D_Friday = true, D_Saturday = true, ImageSavePath = pictures, ImageName = "Daily", ImageWidth = 800, ImageHeight = 500, FixedFileName = true }, ChartRequest.For("ClsUniqueUserChart", ""));
            Store("MileRexTestMonthly", new AutoChartScheduleInfo { UpdateType = "Monthly", MonthlyTime = past, M_CheckValue = "Day", M_Date = now.Day });
            Store("MileRexTestMonthlyThe", new AutoChartScheduleInfo { UpdateType = "Monthly", MonthlyTime = now.AddMonths(1).ToString("yyyyMMdd HHmmss"), M_CheckValue = "The", M_Selected_Day = now.DayOfWeek.ToString(), M_Selected_Week = "First" });
            string later = now.AddDays(40).ToString("yyyyMMdd HHmmss");
            Store("MileRexTestMonthlyLater", new AutoChartScheduleInfo { UpdateType = "Monthly", MonthlyTime = later, M_CheckValue = "Day", M_Date = now.AddDays(40).Day });
            Store("MileRexTestBroken", new AutoChartScheduleInfo { UpdateType = "Daily", DailyTime = "soon" });

            svc.Client.StartAutoChartService();
            // A loop that already runs takes the new files on its next pass, at most a minute on.
            for (int i = 0; i < 150 && File.ReadAllText(StartedService.Folder + "/MileRexTestMonthly.xml").Contains(past); i++)
                Thread.Sleep(500);
            // The loop waits up to 150 × 0.5 s = 75 s for the Monthly file to lose its old time;
            // this extra second leaves time for the other schedules of the same pass to be
            // written.
            Thread.Sleep(1000);

            Assert.StartsWith(now.AddMinutes(30).ToString("yyyyMMdd HH"), Stored("MileRexTestHourly").DailyTime);
            Assert.StartsWith(now.AddMinutes(30).ToString("yyyyMMdd HH"), Stored("MileRexTestHourlyNew").DailyTime);
            Assert.StartsWith(now.AddDays(1).ToString("yyyyMMdd"), Stored("MileRexTestDaily").DailyTime);
            Assert.True(File.Exists(Path.Combine(pictures, "Daily.png")));
            Directory.Delete(pictures, true);
            Assert.StartsWith(now.AddMonths(1).ToString("yyyyMMdd"), Stored("MileRexTestMonthly").MonthlyTime);
            Assert.Equal(later, Stored("MileRexTestMonthlyLater").MonthlyTime);
            // The unparsable schedule is expected to be renamed to .disabled rather than retried.
            Assert.Single(StartedService.Files("MileRexTestBroken.disabled"));
            // All error logs are joined into one string, because the log file's name varies; the
            // broken schedule's failure is expected to mention DailyReport.
            string log = Directory.GetFiles(StartedService.Folder + "/Logs", "ErrorLog_*.txt").Select(File.ReadAllText).Aggregate("", string.Concat);
            Assert.Contains("DailyReport", log);
        }

        [Fact]
        public void RunSetsTheDateRangeFromMonthWeekOrPreset()
        {
            // In December 2026, the 13th is a Sunday, the 16th a Wednesday and the 7th a Monday.
            // Month from the 15th gives Dec 1 to Jan 1. Week from Wednesday the 16th, under the
            // thread's culture, gives Sunday the 13th to the 20th. Under en-GB, whose weeks start
            // on Monday, Sunday the 13th gives the 7th to the 14th. Preset index 2 gives the
            // previous month.
            DataObject month = new DataObject { BMonthChecked = true, FromDate = new DateTime(2026, 12, 15, 10, 30, 0) };
            DataObject week = new DataObject { BWeekChecked = true, FromDate = new DateTime(2026, 12, 16, 10, 30, 0) };
            DataObject lastMonth = new DataObject { BPresetChecked = true, PresetValueSelectedIndex = 2 };
            DataObject mondayWeek = new DataObject { BWeekChecked = true, FromDate = new DateTime(2026, 12, 13, 10, 30, 0) };

            foreach (DataObject request in new[] { month, week, lastMonth })
                new MyAutoService().CreateAutoChart(request, new AutoChartScheduleInfo());
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                new MyAutoService().CreateAutoChart(mondayWeek, new AutoChartScheduleInfo());
            }
            finally
            {
                // Restored in finally so that later tests on this thread keep the culture even if
                // the call throws.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(new[] { new DateTime(2026, 12, 1), new DateTime(2027, 1, 1) }, new[] { month.FromDate, month.ToDate });
            Assert.Equal(new[] { new DateTime(2026, 12, 13), new DateTime(2026, 12, 20) }, new[] { week.FromDate, week.ToDate });
            Assert.Equal(new[] { new DateTime(2026, 12, 7), new DateTime(2026, 12, 14) }, new[] { mondayWeek.FromDate, mondayWeek.ToDate });
            DateTime first = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
            Assert.Equal(new[] { first, first.AddMonths(1) }, new[] { lastMonth.FromDate, lastMonth.ToDate });
        }

        [Fact]
        public void CreateAutoChartDispatchesAtOnceAndRecordsAFailure()
        {
            // A request that has only a chart class is expected to fail inside the service. The
            // log is read right after the call returns, so the failure has to be written before
            // CreateAutoChart replies.
            svc.Client.CreateAutoChart(new DataObject { ChartClsToCall = "ClsContinuousMultiInOneAndMultiple" }, new AutoChartScheduleInfo());

            string log = Directory.GetFiles(StartedService.Folder + "/Logs", "ErrorLog_*.txt").Select(File.ReadAllText).Aggregate("", string.Concat);
            Assert.Contains("ChartServicecls(): ClsContinuousMultiInOneAndMultiple", log);
        }
    }
}
