using System;
using System.Windows.Forms;

namespace UpdateConfig
{
    static class Program
    {
        /// <summary>
        /// The installer's argument; empty on a normal run, when the form reads the saved addresses back.
        /// </summary>
        public static string strInstall = string.Empty;

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
                strInstall = args[0];
            Application.EnableVisualStyles();
            Application.Run(new UpdateAppConfig());
        }
    }
}
