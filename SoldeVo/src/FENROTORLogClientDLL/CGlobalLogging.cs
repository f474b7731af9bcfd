/*
 * Wraps one named log4net logger in static helpers, one per level (Info, Warn, Error, Debug,
 * Fatal), that prefix each message with its section in double angle brackets and forward it at the
 * matching level. Each helper checks that level's enabled flag first, so the string concatenation
 * is skipped entirely when the level is off.
 */
using log4net;
using log4net.Plugin;
using System.Windows.Forms;

namespace FENROTORLogClientDLL
{
    /// <summary>
    /// No access modifier is given, so the class is internal and callable only from within this
    /// assembly.
    /// </summary>
    class CGlobalLogging
    {
        /// <summary>
        /// 注意log4net配置文件中的名字必须是GlobalLogging
        /// </summary>
        public static readonly ILog globallogging = LogManager.GetLogger("GlobalLogging");

        /// <summary>
        /// Info信息
        /// </summary>
        /// <param name="section">模块</param>
        /// <param name="message">信息</param>
        public static void Info(string section, string message)
        {
            // Example: Info("Db", "opened") sends "<<Db>> opened" to the logger; if Info is
            // disabled, nothing is built or written.
            if (globallogging.IsInfoEnabled)
            {
                globallogging.Info("<<" + section + ">> " + message);
            }
        }

        /// <summary>
        /// Warn信息
        /// </summary>
        /// <param name="section">模块</param>
        /// <param name="message">信息</param>
        public static void Warn(string section, string message)
        {
            if (globallogging.IsWarnEnabled)
            {
                globallogging.Warn("<<" + section + ">> " + message);
            }
        }

        /// <summary>
        /// Error信息
        /// </summary>
        /// <param name="section">模块</param>
        /// <param name="message">信息</param>
        public static void Error(string section, string message)
        {
            if (globallogging.IsErrorEnabled)
            {
                globallogging.Error("<<" + section + ">> " + message);
            }
        }

        /// <summary>
        /// Debug信息
        /// </summary>
        /// <param name="section">模块</param>
        /// <param name="message">信息</param>
        public static void Debug(string section, string message)
        {
            // Debug is usually the first level switched off, so this guard saves the most work
            // when tracing is disabled.
            if (globallogging.IsDebugEnabled)
            {
                globallogging.Debug("<<" + section + ">> " + message);
            }
        }

        /// <summary>
        /// Fatal信息
        /// </summary>
        /// <param name="section">模块</param>
        /// <param name="message">信息</param>
        public static void Fatal(string section, string message)
        {
            if (globallogging.IsFatalEnabled)
            {
                globallogging.Fatal("<<" + section + ">> " + message);
            }
        }
    }
}
