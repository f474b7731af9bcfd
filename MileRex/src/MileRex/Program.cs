/*
 * Hands one AutoChartService instance to the Windows service runtime, which runs it.
 */
namespace MileRex
{
    static class Program
    {
        static void Main()
        {
            System.ServiceProcess.ServiceBase.Run(new AutoChartService());
        }
    }
}
