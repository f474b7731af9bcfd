using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using log4net;
using log4net.Appender;
using Microsoft.Win32;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace PelbeRix.Tests
{
    /// <summary>
    /// Starts Service1 as mono-service does (OnStart), with its registry values in Mono's file store
    /// and its log in the MemoryAppender of this project's App.config, which also names the default
    /// database. Each start leaves its worker running, so the pass test runs first (the tests run
    /// in name order): a worker started before it would sample at the same time as its own.
    /// </summary>
    [TestCaseOrderer("PelbeRix.Tests.ByName", "PelbeRix.Tests")]
    public class Service1Tests
    {
        private const string ServiceKey = @"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\";

        [Fact]
        public void StartSetsThePriorityAndRunsTheWorker()
        {
            Registry.LocalMachine.CreateSubKey(ServiceKey + "ServicePriority").SetValue("iProcPriority", 1);
            try
            {
                Start();
                Assert.Equal(ProcessPriorityClass.BelowNormal, Process.GetCurrentProcess().PriorityClass);
                Assert.True(WaitForLog("<<CallService_DoWork>> Started", 10));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(ServiceKey + "ServicePriority", false);
                Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Normal;
            }
        }

        // stubs/SqlServer/sample-data.sql: each checkout snapped down to the precision grid, one row
        // per step strictly before its check-in. Without a PrecisionMinute value the step is 10.
        [Theory]
        [InlineData(15, new[]
        {
            "dave 2026-12-07 23:45 0 1 0", "dave 2026-12-08 00:00 0 1 0", "dave 2026-12-08 00:15 0 1 0",
            "alice 2026-12-08 10:45 0 1 1", "alice 2026-12-08 11:00 0 1 1", "alice 2026-12-08 11:15 0 1 1",
            "bob 2026-12-08 09:00 0 1 2", "bob 2026-12-08 09:15 0 1 2", "bob 2026-12-08 09:30 0 1 2", "bob 2026-12-08 09:45 0 1 2",
            "carol 2026-12-08 13:00 1 2 3", "carol 2026-12-08 13:15 1 2 3", "carol 2026-12-08 13:30 1 2 3",
        })]
        [InlineData(null, new[]
        {
            "dave 2026-12-07 23:50 0 1 0", "dave 2026-12-08 00:00 0 1 0", "dave 2026-12-08 00:10 0 1 0",
            "alice 2026-12-08 10:40 0 1 1", "alice 2026-12-08 10:50 0 1 1", "alice 2026-12-08 11:00 0 1 1", "alice 2026-12-08 11:10 0 1 1",
            "bob 2026-12-08 09:00 0 1 2", "bob 2026-12-08 09:10 0 1 2", "bob 2026-12-08 09:20 0 1 2", "bob 2026-12-08 09:30 0 1 2", "bob 2026-12-08 09:40 0 1 2", "bob 2026-12-08 09:50 0 1 2",
            "carol 2026-12-08 13:00 1 2 3", "carol 2026-12-08 13:10 1 2 3", "carol 2026-12-08 13:20 1 2 3", "carol 2026-12-08 13:30 1 2 3",
        })]
        public void PassAfterTheStartDelaySamplesTheUsageLogIntoTheTempTable(int? precision, string[] expected)
        {
            string database = Path.Combine(Path.GetTempPath(), "PelbeRixSampling.db");
            File.Delete(database);
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/SqlServer/sqlserver.py"));
            Process sqlServer = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + script + "\" \"" + database + "\"") { UseShellExecute = false });
            Registry.LocalMachine.CreateSubKey(ServiceKey + "FirstSampling").SetValue("iFirstSampling", 1);
            // An earlier case's pooled connections went to the server that it stopped.
            SqlConnection.ClearAllPools();
            if (precision.HasValue)
                Registry.LocalMachine.CreateSubKey(ServiceKey + "PrecisionMinute").SetValue("PrecisionMinute", precision.Value);
            try
            {
                // The worker's own two-minute wait comes first.
                Start();
                Assert.True(WaitForLog("<<SamplingNewRecordSql>> CheckPoint added", 180));
                Assert.False(WaitForLog("<<SamplingNewRecordSql>> Outer", 0));
                var rows = new List<string>();
                using (var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnectionStringServer"].ConnectionString))
                {
                    connection.Open();
                    using (var reader = new SqlCommand("select UserName, DateField, LingerValue, Licenses, ID from UserDetailedLogTemp order by ID, DateField", connection).ExecuteReader())
                        while (reader.Read()) rows.Add(string.Format("{0} {1:yyyy-MM-dd HH:mm} {2} {3} {4}", reader[0], reader[1], reader[2], reader[3], reader[4]));
                }
                Assert.Equal(expected, rows);
            }
            finally
            {
                sqlServer.Kill();
                sqlServer.WaitForExit();
                Registry.LocalMachine.DeleteSubKeyTree(ServiceKey + "FirstSampling", false);
                Registry.LocalMachine.DeleteSubKeyTree(ServiceKey + "PrecisionMinute", false);
            }
        }

        private static void Start()
        {
            // No synchronization context, as under mono-service: xunit's would wait for the
            // BackgroundWorker, which never ends.
            SynchronizationContext.SetSynchronizationContext(null);
            // Only this start's messages count: an earlier start's worker has logged its own.
            foreach (MemoryAppender log in LogManager.GetRepository(typeof(Service1).Assembly).GetAppenders().OfType<MemoryAppender>())
                log.Clear();
            typeof(Service1).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Service1(), new object[] { new string[0] });
        }

        private static bool WaitForLog(string start, int seconds)
        {
            MemoryAppender log = LogManager.GetRepository(typeof(Service1).Assembly).GetAppenders().OfType<MemoryAppender>().Single();
            for (DateTime end = DateTime.Now.AddSeconds(seconds); ; Thread.Sleep(500))
            {
                if (log.GetEvents().Any(e => e.RenderedMessage.StartsWith(start))) return true;
                if (DateTime.Now > end) return false;
            }
        }
    }

    /// <summary>Runs a test class's tests in the order of their names.</summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(testCase => testCase.TestMethod.Method.Name);
        }
    }
}
