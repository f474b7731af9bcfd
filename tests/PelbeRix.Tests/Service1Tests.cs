using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using log4net;
using log4net.Appender;
using Microsoft.Win32;
using Xunit;

namespace PelbeRix.Tests
{
    /// <summary>
    /// Starts Service1 as mono-service does (OnStart), with its registry values in Mono's file store
    /// and its log in the MemoryAppender of this project's App.config, which also names the default
    /// database.
    /// </summary>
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

        [Fact]
        public void PassAfterTheStartDelayReachesTheDatabaseAndLogsTheFailure()
        {
            Registry.LocalMachine.CreateSubKey(ServiceKey + "FirstSampling").SetValue("iFirstSampling", 1);
            Registry.LocalMachine.CreateSubKey(ServiceKey + "PrecisionMinute").SetValue("PrecisionMinute", 15);
            try
            {
                // The worker's own two-minute wait comes first; nothing is listening for SQL Server.
                Start();
                Assert.True(WaitForLog("<<CallService_DoWork>> Processing", 150));
                Assert.True(WaitForLog("<<SamplingNewRecordSql>> Outer: System.Data.SqlClient.SqlException", 60));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(ServiceKey + "FirstSampling", false);
                Registry.LocalMachine.DeleteSubKeyTree(ServiceKey + "PrecisionMinute", false);
            }
        }

        private static void Start()
        {
            // No synchronization context, as under mono-service: xunit's would wait for the
            // BackgroundWorker, which never ends.
            SynchronizationContext.SetSynchronizationContext(null);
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
}
