/*
 * Runs as a Windows service. On start it loads log4net settings, may set this process's priority
 * from a registry value, then opens a WCF ServiceHost for MyAutoService at the address given by
 * the ServiceURL app setting. After the host is open, a separate MyAutoService instance calls
 * StartExistingFile. The host is kept in a field so a later start can close it first.
 */
using System.Diagnostics;
using System.ServiceProcess;
using System.Resources;
using System.ServiceModel;
using System;
using System.Configuration;
using System.Configuration.Install;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository;
using log4net.Util;
using log4net.Core;
using log4net.Repository.Hierarchy;
using log4net;
using log4net.Config;

namespace MileRex
{
    public partial class AutoChartService : ServiceBase
    {
        public ServiceHost AutochartService = null;

        public AutoChartService()
        {
            InitializeComponent();
            // Replaces the name set in InitializeComponent.
            this.ServiceName = "FENROTOR FlexReport Auto Chart Service";
        }

        protected override void OnStart(string[] args)
        {
            // Any exception in these steps is rethrown, so the service controller sees the start
            // fail.
            try
            {
                XmlConfigurator.Configure();
                // Charts are made on worker and request threads that run no message loop; a WinForms
                // synchronization context installed there would hold the chart's WCF calls until they time out.
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
                int iProcPriority;
                // When the key is missing, the priority is left as it is.
                Microsoft.Win32.RegistryKey regKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\ServicePriority");
                
                if (regKey1 != null)
                {
                    // An absent value converts to 0, so a key with no value gives Idle priority. A
                    // non-numeric string throws and stops the start.
                    iProcPriority = Convert.ToInt32(regKey1.GetValue("iProcPriority"));
                    // The service's own process, whatever host (the SCM or mono-service) runs it.
                    foreach (Process p in new[] { Process.GetCurrentProcess() })
                    {
                        if (iProcPriority == 0)
                        {
                            p.PriorityClass = ProcessPriorityClass.Idle;
                        }
                        else if (iProcPriority == 1)
                        {
                            p.PriorityClass = ProcessPriorityClass.BelowNormal;
                        }
                        else if (iProcPriority == 2)
                        {
                            p.PriorityClass = ProcessPriorityClass.Normal;
                        }
                        else if (iProcPriority == 3)
                        {
                            p.PriorityClass = ProcessPriorityClass.AboveNormal;
                        }
                        else
                        {
                            // Values outside 0 to 3, such as 4 or -1, fall back to Normal.
                            p.PriorityClass = ProcessPriorityClass.Normal;
                        }
                    }
                }

                
                if (AutochartService != null)
                {
                    AutochartService.Close();
                }
                // A missing ServiceURL setting makes the Uri constructor throw, so the start
                // fails.
                Uri base1 = new Uri(ConfigurationManager.AppSettings["ServiceURL"]);


                AutochartService = new ServiceHost(typeof(MyAutoService), base1);         

                AutochartService.Open();


                MyAutoService myAutoService = new MyAutoService();
                myAutoService.StartExistingFile();                
            }
            catch (Exception e1) { throw e1; }
            
        }

        protected override void OnStop()
        {
            
        }

       

    }
}
