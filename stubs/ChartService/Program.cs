// Stand-in for the FlexReport Chart Service ("FENROTOR FlexReport Chart Service.exe"), the WCF server behind
// SoldeVo.localhost.IMyService (SoldeVo/src/localhost) and JalroLio.localhost.MyService that is not part of this
// repository. It hosts IMyService on basicHttpBinding at the BaseAddress of its .exe.config and answers from the
// usage log the config names (MyService.cs). Stop it with Ctrl+C or by ending its process.
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;

namespace ChartService
{
    static class Program
    {
        static void Main()
        {
            Uri address = new Uri(ConfigurationManager.AppSettings["BaseAddress"]);
            ServiceHost host = new ServiceHost(typeof(MyService), address);
            host.AddServiceEndpoint(typeof(IMyService), new BasicHttpBinding(), string.Empty);
            host.Open();
            Console.WriteLine("FlexReport Chart Service stand-in listening at " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
