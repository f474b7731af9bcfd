/*
 * Entry point that hands a single sampling service instance to the Windows service controller.
 */
using System.ServiceProcess;

namespace PelbeRix
{
    static class Program
    {
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new Service1() };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
