/*
 * Writes messages through one shared log4net logger named GlobalLogging, with one static method
 * per level. Each method checks that its level is enabled before building the string, so a
 * disabled level costs no concatenation, then puts the section in double angle brackets ahead of
 * the text.
 */
using log4net;

public class CGlobalLogging
{
    public static readonly log4net.ILog globallogging = log4net.LogManager.GetLogger("GlobalLogging");

    public static void Info(string section, string message)
    {
        if (globallogging.IsInfoEnabled)
        {
            // For example, Info("Setup", "started") logs "<<Setup>> started".
            globallogging.Info("<<" + section + ">> " + message);
        }
    }
    public static void Warn(string section, string message)
    {
        if (globallogging.IsWarnEnabled)
        {
            globallogging.Warn("<<" + section + ">> " + message);
        }
    }
    public static void Error(string section, string message)
    {
        if (globallogging.IsErrorEnabled)
        {
            globallogging.Error("<<" + section + ">> " + message);
        }
    }
    public static void Debug(string section, string message)
    {
        if (globallogging.IsDebugEnabled)
        {
            globallogging.Debug("<<" + section + ">> " + message);
        }
    }
    public static void Fatal(string section, string message)
    {
        if (globallogging.IsFatalEnabled)
        {
            globallogging.Fatal("<<" + section + ">> " + message);
        }
    }
}
