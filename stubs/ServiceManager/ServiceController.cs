// Stand-in for Windows' service control manager as System.ServiceProcess.ServiceController reaches it; the machines
// here have no such manager, the services run under mono-service. Only what the Service Configurator calls. A service
// is known by the key Windows keeps for it, HKLM\SYSTEM\CurrentControlSet\Services\<ServiceName> in Mono's registry,
// whose ImagePath holds the shell command that runs it on this machine. It runs while a process runs whose command
// line names <ServiceName>.exe, also one started by hand. The configurator reaches only this machine (".").
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
    }

    public class ServiceController
    {
        private const int SIGTERM = 15;

        [DllImport("libc")]
        private static extern int kill(int pid, int sig);

        public string MachineName { get; set; } = ".";

        public string ServiceName { get; set; }

        public ServiceControllerStatus Status
        {
            get { return Processes().Any() ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        /// <summary>The status is read from the processes each time, so there is nothing to refresh.</summary>
        public void Refresh()
        {
        }

        /// <summary>Runs the service's ImagePath detached from this process, in a session of its own.</summary>
        public void Start()
        {
            string imagePath;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + ServiceName))
                imagePath = key == null ? null : key.GetValue("ImagePath") as string;
            if (imagePath == null)
                throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '" + MachineName + "'.");
            if (Status == ServiceControllerStatus.Running)
                throw new InvalidOperationException("Cannot start service " + ServiceName + " on computer '" + MachineName + "'. An instance of the service is already running.");
            string command = imagePath + " </dev/null >/dev/null 2>&1";
            using (Process setsid = Process.Start(new ProcessStartInfo("setsid", "-f /bin/sh -c \"" + command.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"") { UseShellExecute = false }))
                setsid.WaitForExit();
        }

        /// <summary>
        /// Sends SIGTERM, on which mono-service runs OnStop, to the service's innermost processes: a wrapper such as
        /// xvfb-run, which names the exe too, ends by itself when its child has ended and cleans up after it.
        /// </summary>
        public void Stop()
        {
            List<int[]> processes = Processes();
            if (processes.Count == 0)
                throw new InvalidOperationException("Cannot stop " + ServiceName + " service on computer '" + MachineName + "'. The service has not been started.");
            foreach (int[] process in processes.Where(p => !processes.Any(child => child[1] == p[0])))
                kill(process[0], SIGTERM);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
            }
        }

        /// <summary>Pid and parent pid of each process whose command line has an argument naming the service's exe.</summary>
        private List<int[]> Processes()
        {
            string exe = ServiceName + ".exe";
            List<int[]> found = new List<int[]>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid))
                    continue;
                try
                {
                    string[] args = File.ReadAllText(dir + "/cmdline").Split('\0');
                    if (!args.Any(a => a == exe || a.EndsWith("/" + exe)))
                        continue;
                    // stat: "pid (name) state ppid ...", where the name may hold spaces and brackets.
                    string stat = File.ReadAllText(dir + "/stat");
                    found.Add(new[] { pid, int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]) });
                }
                catch (IOException)
                {
                    // The process ended while it was read.
                }
            }
            return found;
        }
    }
}
