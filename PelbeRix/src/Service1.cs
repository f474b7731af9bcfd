/*
 * Turns log rows into samples, one row for each fixed step of minutes from the checkout time up to
 * DateField, and writes them to a temp table. OnStart sets the process priority from the registry
 * and starts a background worker. The worker waits two minutes and then makes a pass every thirty
 * minutes while a registry flag is 1. SQL Server configurations are sampled with bulk copy. Any
 * other provider goes to an Access temp file, which is first checked against a size limit. Both
 * paths drop the newest sampled ID and the ID 0 rows before rebuilding them from the log tables.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Threading;
using System.Data.OleDb;
using System.Linq;
namespace PelbeRix
{
    /// <summary>
    /// Holds only the designer container as state; the sampling methods are static and share
    /// nothing but configuration and registry values.
    /// </summary>
    public class Service1 : ServiceBase
    {
        private IContainer components;

        public Service1()
        {
            InitializeComponent();
            // This is set after InitializeComponent, so it replaces the placeholder name.
            // CallService_DoWork finds this service by the same literal when it stops it, so the
            // two strings must stay equal.
            this.ServiceName = "FENROTOR FlexReport Sampling Service";
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // Logging is configured first so that every later Debug or Error call writes
                // through it, including the calls on the worker thread.
                log4net.Config.XmlConfigurator.Configure();
                CGlobalLogging.Debug("OnStart", "Starting");
                int iValue=0;
                // If the key is missing, the process priority is left as it is.
                RegistryKey rkServicePriority = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\ServicePriority");
                if (rkServicePriority != null)
                {
                    // Convert.ToInt32 of a missing value (null) gives 0, so a key that exists
                    // without iProcPriority selects Idle.
                    iValue = Convert.ToInt32(rkServicePriority.GetValue("iProcPriority"));
                    CGlobalLogging.Debug("OnStart", "iProcessPriority: " + iValue);
                    // The service's own process, whatever host (the SCM or mono-service) runs it.
                    Process[] p = new[] { Process.GetCurrentProcess() };
                    foreach (Process proc in p)
                    {
                        // Values 0 to 3 go from Idle up to AboveNormal. Any other number,
                        // negatives included, falls back to Normal.
                        if (iValue == 0) proc.PriorityClass = ProcessPriorityClass.Idle;
                        else if (iValue == 1) proc.PriorityClass = ProcessPriorityClass.BelowNormal;
                        else if (iValue == 2) proc.PriorityClass = ProcessPriorityClass.Normal;
                        else if (iValue == 3) proc.PriorityClass = ProcessPriorityClass.AboveNormal;
                        else proc.PriorityClass = ProcessPriorityClass.Normal;
                    }
                }
                // OnStart has to return to the service controller promptly, so the endless
                // sampling loop runs on a thread-pool worker and OnStart ends as soon as the
                // worker is queued.
                BackgroundWorker CallService = new BackgroundWorker();
                CallService.DoWork += new DoWorkEventHandler(CallService_DoWork);
                CallService.RunWorkerAsync();
            }
            catch (Exception ExceptionObj)
            {
                throw ExceptionObj;
            }
            // This is reached only when nothing above threw. The catch rethrows, so any exception
            // fails the start.
            CGlobalLogging.Debug("OnStart", "Ended");
        }

        /// <summary>
        /// The stop request sends no signal to the sampling worker.
        /// </summary>
        protected override void OnStop()
        {
        }

        /// <summary>
        /// Binds to DoWork through delegate parameter contravariance, because DoWorkEventArgs
        /// derives from EventArgs; neither argument is read. The loop ends only through a break or
        /// an exception. Either way sampling stops for the rest of the process lifetime.
        /// </summary>
        private static void CallService_DoWork(object sender, EventArgs e)
        {
            CGlobalLogging.Debug("CallService_DoWork", "Started");
            try
            {
                // Two-minute delay before the first pass.
                Thread.Sleep(2*60*1000);
                while (true)
                {
                    // The flag is reread on every pass, so setting it to 1 later starts sampling
                    // without a restart. A missing key, or any value other than 1, skips the work
                    // and only sleeps.
                    RegistryKey rkFirstSampling = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\FirstSampling");
                    if (rkFirstSampling != null)
                    {
                        int val = Convert.ToInt32(rkFirstSampling.GetValue("iFirstSampling"));
                        if (val == 1)
                        {
                            CGlobalLogging.Debug("CallService_DoWork", "Processing");
                            var rkCollectionPrecisionMinute = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR FlexReport Service\PrecisionMinute");
                            // Stays 10, the configurator's default interval, if the key or value
                            // is missing. A positive value is expected, since it is both the
                            // divisor that snaps times and the step between samples.
                            int PrecisionMinute = 10;
                            if (rkCollectionPrecisionMinute != null)
                            {
                                // GetValue returns the default 10 when only the value is absent. A
                                // non-numeric value makes Convert throw, and the outer catch then
                                // ends the loop.
                                PrecisionMinute = Convert.ToInt32(rkCollectionPrecisionMinute.GetValue("PrecisionMinute", PrecisionMinute));
                            }
                            // The provider is chosen by its factory's type name. Only SqlClient
                            // takes the bulk-copy path; every other provider, not just OleDb, goes
                            // to SamplingNewRecord.
                            Database objSource1 = DatabaseFactory.CreateDatabase();
                            if (objSource1.DbProviderFactory.ToString() == "System.Data.SqlClient.SqlClientFactory")
                            {
                                SamplingNewRecordSql(PrecisionMinute);
                            }
                            else
                            {
                                // True only for an OleDb provider whose temp file is larger than
                                // 1.9 GiB.
                                if (CheckAccessDBSize())
                                {
                                    // Both branches leave the loop, so no further sampling runs
                                    // once the limit is hit. Stop is sent only when the service is
                                    // not already stopped.
                                    ServiceController Stopservice = new ServiceController();
                                    Stopservice.ServiceName = "FENROTOR FlexReport Sampling Service";
                                    if (Stopservice.Status.Equals(ServiceControllerStatus.Stopped))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        //Stop the Sampling Service if the Temp db size exceeds 1.9 GB
                                        Stopservice.Stop();
                                        break;
                                    }
                                }
                                SamplingNewRecord(PrecisionMinute);
                            }
                        }
                    }
                    // The thirty minutes count from the end of the previous pass, so the period
                    // stretches by the length of each pass.
                    Thread.Sleep(30 * 60 * 1000);
                }
            }
            catch (Exception ExceptionObj)
            {
                // Any exception from a pass ends up here and ends the worker, including one from a
                // registry read or from creating the Database. This does not stop the service
                // process.
                CGlobalLogging.Error("CallService_DoWork", ExceptionObj.ToString());
            }
            CGlobalLogging.Debug("CallService_DoWork", "Ended");
        }
        /// <summary>
        /// SamplingNewRecordSql
        /// </summary>
        private static void SamplingNewRecordSql(int iPrecisionVale)
        {
            DatabaseSettings conSettings;
            SqlConnection conn = new SqlConnection();
            string sSampleTime = string.Empty;
            // Each map goes from an id to its name, trimmed and upper-cased.
            Dictionary<int, string> dAppName = new Dictionary<int, string>();
            Dictionary<int, string> dServerName = new Dictionary<int, string>();
            Dictionary<int, string> dUserName = new Dictionary<int, string>();
            Dictionary<int, string> dHostName = new Dictionary<int, string>();
            try
            {
                conSettings = (DatabaseSettings)ConfigurationManager.GetSection("dataConfiguration");
                // Uses the connection string named by defaultDatabase in the dataConfiguration
                // section, which is the same entry DatabaseFactory.CreateDatabase() picks.
                conn = new SqlConnection(ConfigurationManager.ConnectionStrings[conSettings.DefaultDatabase].ConnectionString);
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
                conn.Open();
                CGlobalLogging.Debug("SamplingNewRecordSql", "Starting with iPrecisionVale: " + iPrecisionVale);
                Database objSource = DatabaseFactory.CreateDatabase();
                #region "Read Master table values"
                System.Data.Common.DbCommand objCommand;
                try
                {
                    System.Data.IDataReader dr = null;
                    objCommand = objSource.GetSqlStringCommand("select appId, AppName from tblAppName");
                    objCommand.CommandTimeout = 0;
                    dr = objSource.ExecuteReader(objCommand);
                    while (dr.Read())
                    {
                        // A duplicate id makes Add throw. The catch below swallows it, which
                        // leaves this map and the later maps only partly filled, and the pass
                        // carries on.
                        dAppName.Add(Convert.ToInt32(dr["appId"].ToString()), dr["AppName"].ToString().Trim().ToUpper());
                    }
                    dr.Close();
                    objCommand = objSource.GetSqlStringCommand("select serverID, serverName from tblServerNames");
                    dr = objSource.ExecuteReader(objCommand);
                    while (dr.Read())
                    {
                        dServerName.Add(Convert.ToInt32(dr["serverID"].ToString()), dr["serverName"].ToString().Trim().ToUpper());
                    }
                    dr.Close();
                    objCommand = objSource.GetSqlStringCommand("select UserID, UserName from tblUserDetails");
                    dr = objSource.ExecuteReader(objCommand);
                    while (dr.Read())
                    {
                        dUserName.Add(Convert.ToInt32(dr["UserID"].ToString()), dr["UserName"].ToString().Trim().ToUpper());
                    }
                    dr.Close();

                    objCommand = objSource.GetSqlStringCommand("select HostID, HostName from tblHostDetails");
                    dr = objSource.ExecuteReader(objCommand);
                    while (dr.Read())
                    {
                        dHostName.Add(Convert.ToInt32(dr["HostID"].ToString()), dr["HostName"].ToString().Trim().ToUpper());
                    }
                    dr.Close();
                    CGlobalLogging.Debug("CallService_DoWork", "Read Master table values");
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                #endregion

                // MAX over an empty table returns NULL, so iID stays 0.
                objCommand = objSource.GetSqlStringCommand("SELECT max(ID)AS ID FROM UserDetailedLogTemp");
                objCommand.CommandTimeout = 0;
                object obj = objSource.ExecuteScalar(objCommand);

                CGlobalLogging.Debug("SamplingNewRecordSql", "Got the MAX id from temp table");

                int iID = 0;
                if (!obj.Equals(DBNull.Value))
                {
                    iID = Convert.ToInt32(obj);
                }
                // Deletes the rows of the newest sampled ID and every ID 0 row, which are rows
                // built from the Prev table or from a null ID, because the query below samples
                // those sources again. For example, if the max ID is 500, rows with ID 0 or 500
                // are removed and log rows with ID 500 and up are resampled. Rows with lower IDs
                // are kept from earlier passes.
                objCommand = objSource.GetSqlStringCommand("Delete from UserDetailedLogTemp where ID='0' or ID='" + iID + "'; checkpoint;");
                objSource.ExecuteNonQuery(objCommand);

                CGlobalLogging.Debug("SamplingNewRecordSql", "Cleared temp table where id=0 & id=" + iID);

                sSampleTime = string.Empty;
                // Seconds are cut from both times so samples fall on whole minutes. LingerValue is
                // 1 when lingerDate is set, a null Licenses becomes 1, and Prev rows always carry
                // ID 0.
                sSampleTime = "SELECT A.ServerName,A.UserName,A.UserHost,A.AppName,dateadd(ss,-(DATEPART(ss,A.DateField)),A.DateField) as DateField,Case When A.lingerDate is null then 0 ELSE 1 END As LingerValue ,dateadd(ss,-( DATEPART(ss,A.CheckedOutDate)),A.CheckedOutDate) as CheckedOutDate,A.LicHandle,IsNull(A.Licenses,1) AS Licenses,IsNull(A.ID,0) AS ID FROM tblUserDetailedLog A WHERE A.ID >=" + iID + " UNION ALL SELECT B.ServerName,B.UserName,B.UserHost,B.AppName,dateadd(ss,-(Datepart(ss,B.DateField)),B.DateField) as DateField,Case When B.lingerDate is null then 0 ELSE 1 END As LingerValue ,dateadd(ss,-(Datepart(ss,B.CheckedOutDate)),B.CheckedOutDate) as CheckedOutDate,B.LicHandle,IsNull(B.Licenses,1) AS Licenses,0 As ID FROM tblUserDetailedLogPrev  B ";
                objCommand = objSource.GetSqlStringCommand(sSampleTime);
                objCommand.CommandTimeout = 0;
                System.Data.IDataReader drLogRecords = objSource.ExecuteReader(objCommand);

                // Column names match the bulk-copy mappings. Only DateField and the three counters
                // are typed; the name columns default to string.
                System.Data.DataTable dt = new System.Data.DataTable();
                System.Data.DataColumn dc1 = new System.Data.DataColumn("ServerName");
                dt.Columns.Add(dc1);
                System.Data.DataColumn dc2 = new System.Data.DataColumn("UserName");
                dt.Columns.Add(dc2);
                System.Data.DataColumn dc3 = new System.Data.DataColumn("UserHost");
                dt.Columns.Add(dc3);
                System.Data.DataColumn dc4 = new System.Data.DataColumn("AppName");
                dt.Columns.Add(dc4);
                System.Data.DataColumn dc5 = new System.Data.DataColumn("DateField");
                dc5.DataType = System.Type.GetType("System.DateTime");
                dt.Columns.Add(dc5);
                System.Data.DataColumn dc6 = new System.Data.DataColumn("LingerValue");
                dc6.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(dc6);
                System.Data.DataColumn dc7 = new System.Data.DataColumn("Licenses");
                dc7.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(dc7);
                System.Data.DataColumn dc8 = new System.Data.DataColumn("ID");
                dc8.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(dc8);
                dt.Rows.Clear();

                while (drLogRecords.Read())
                {
                    try
                    {
                        DateTime dtSampleDate = Convert.ToDateTime(drLogRecords["CheckedOutDate"]);
                        // Snaps the checkout time down to a multiple of the step within its hour.
                        // With step 10, 10:37 becomes 10:30. With step 7 it becomes 10:35, because
                        // 37 % 7 is 2.
                        dtSampleDate = dtSampleDate.AddMinutes(-(dtSampleDate.Minute % (iPrecisionVale*1)));

                        int iServerID = dServerName.FirstOrDefault(x => x.Value == drLogRecords["ServerName"].ToString().Trim().ToUpper()).Key;
                        int iUserID = dUserName.FirstOrDefault(x => x.Value == drLogRecords["UserName"].ToString().Trim().ToUpper()).Key;
                        int iHostID = dHostName.FirstOrDefault(x => x.Value == drLogRecords["UserHost"].ToString().Trim().ToUpper()).Key;
                        int iAppID = dAppName.FirstOrDefault(x => x.Value == drLogRecords["AppName"].ToString().Trim().ToUpper()).Key;

                        // Adds one sample for each step while the sample time is before DateField.
                        // For checkout 10:37, DateField 11:05 and step 10, the samples are 10:30,
                        // 10:40, 10:50 and 11:00, four rows. A DateField at or before the snapped
                        // time gives none, and a null DateField makes Convert throw, so that row
                        // is skipped.
                        while(dtSampleDate < Convert.ToDateTime(drLogRecords["DateField"]))
                        {
                            dt.Rows.Add(new Object[] {
                                drLogRecords["ServerName"],
                                drLogRecords["UserName"],
                                drLogRecords["UserHost"],
                                drLogRecords["AppName"],
                                dtSampleDate,
                                drLogRecords["LingerValue"],
                                drLogRecords["Licenses"],
                                drLogRecords["ID"]
                            });
                            dtSampleDate = dtSampleDate.AddMinutes(Convert.ToDouble(iPrecisionVale*1));
                        }
                        // The buffer is flushed once it holds more than 100,000 rows. The check
                        // runs after a whole log row is expanded, so one long row can push the
                        // count well past the threshold. BatchSize equal to the row count sends
                        // the buffer as one batch.
                        if (dt.Rows.Count > 100000)
                        {
                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                            {
                                bulkCopy.BulkCopyTimeout = 0;
                                bulkCopy.BatchSize = dt.Rows.Count;
                                bulkCopy.DestinationTableName = "UserDetailedLogTemp";
                                bulkCopy.ColumnMappings.Clear();
                                bulkCopy.ColumnMappings.Add("ServerName", "ServerName");
                                bulkCopy.ColumnMappings.Add("UserName", "UserName");
                                bulkCopy.ColumnMappings.Add("UserHost", "UserHost");
                                bulkCopy.ColumnMappings.Add("AppName", "AppName");
                                bulkCopy.ColumnMappings.Add("DateField", "DateField");
                                bulkCopy.ColumnMappings.Add("LingerValue", "LingerValue");
                                bulkCopy.ColumnMappings.Add("Licenses", "Licenses");
                                bulkCopy.ColumnMappings.Add("ID", "ID");
                                bulkCopy.WriteToServer(dt);
                                bulkCopy.Close();
                            }

                            // The buffer is cleared only after a successful write. If the copy
                            // throws, the catch below keeps the rows, and they go out at the next
                            // flush or in the final copy.
                            dt.Rows.Clear();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed row or flush is logged, and the loop moves on to the next log
                        // row.
                        CGlobalLogging.Error("SamplingNewRecordSql", ex.ToString());
                    }
                }
                // Writes whatever is left after the last flush, which may be no rows. A BatchSize
                // of 0 places no limit on batching.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                {
                    bulkCopy.BulkCopyTimeout = 0;
                    bulkCopy.BatchSize = dt.Rows.Count;
                    bulkCopy.DestinationTableName = "UserDetailedLogTemp";
                    bulkCopy.ColumnMappings.Clear();
                    bulkCopy.ColumnMappings.Add("ServerName", "ServerName");
                    bulkCopy.ColumnMappings.Add("UserName", "UserName");
                    bulkCopy.ColumnMappings.Add("UserHost", "UserHost");
                    bulkCopy.ColumnMappings.Add("AppName", "AppName");
                    bulkCopy.ColumnMappings.Add("DateField", "DateField");
                    bulkCopy.ColumnMappings.Add("LingerValue", "LingerValue");
                    bulkCopy.ColumnMappings.Add("Licenses", "Licenses");
                    bulkCopy.ColumnMappings.Add("ID", "ID");
                    bulkCopy.WriteToServer(dt);
                    bulkCopy.Close();
                    dt.Rows.Clear();
                }
                drLogRecords.Close();
                drLogRecords.Dispose();
            }
            catch (Exception ExceptionObj)
            {
                CGlobalLogging.Error("SamplingNewRecordSql", "Outer: " + ExceptionObj.ToString());
            }
            finally
            {
                
                // Forces a collection after every pass, including a failed one.
                GC.Collect();

                try
                {
                    if (conn.State != System.Data.ConnectionState.Closed)
                    {
                        conn.Close();
                    }

                    // Reopens conn after the bulk copies to run a standalone CHECKPOINT. The
                    // success message is logged at Error level.
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("", conn))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = "checkpoint";
                        cmd.ExecuteNonQuery();
                        CGlobalLogging.Error("SamplingNewRecordSql", "CheckPoint added");
                    }
                    
                }
                catch (Exception ExceptionObj)
                {
                    CGlobalLogging.Error("SamplingNewRecordSql", "Error occured while adding CheckPoint:" + ExceptionObj.ToString());
                }
                finally
                {
                    // conn ends up closed here whichever step failed.
                    if (conn.State != System.Data.ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                }
            }
        }
        /// <summary>
        /// SamplingNewRecord
        /// </summary>

        private static void SamplingNewRecord(int iPrecisionVale)
        {
            try
            {
                Dictionary<int, string> dAppName = new Dictionary<int, string>();
                Dictionary<int, string> dServerName = new Dictionary<int, string>();
                Dictionary<int, string> dUserName = new Dictionary<int, string>();
                Dictionary<int, string> dHostName = new Dictionary<int, string>();

                CGlobalLogging.Debug("SamplingNewRecord", "Starting with iPrecisionVale: " + iPrecisionVale);

                Database objSource = DatabaseFactory.CreateDatabase();
                #region "Read Master table values"
                System.Data.Common.DbCommand objCommand;
                DatabaseSettings conSettings = (DatabaseSettings)ConfigurationManager.GetSection("dataConfiguration");
                string ConnectionStr = ConfigurationManager.ConnectionStrings[conSettings.DefaultDatabase].ConnectionString;
                // Takes the text after the last backslash, up to the first ';', as the file name.
                // For Data Source=C:\Data\logs.mdb;... that is logs.mdb, which becomes
                // logs-temp.mdb and is replaced throughout the string. A name without .mdb is left
                // unchanged, so conn then opens the original file.
                string[] strConnection = ConnectionStr.Split('\\');
                int iCntConnection = strConnection.Length;
                string[] strAllFiles = strConnection[iCntConnection - 1].Split(';');
                string strFileName = strAllFiles[0];
                strFileName = strFileName.Replace(".mdb", "-temp.mdb");
                ConnectionStr = ConnectionStr.Replace(strAllFiles[0], strFileName);
                OleDbConnection conn = new OleDbConnection(ConnectionStr);
                // conn is opened before the lookups, so an unreachable temp file sends the whole
                // pass to the outer catch.
                conn.Open();
                System.Data.IDataReader dr = null;
                try
                {



                    objCommand = objSource.GetSqlStringCommand("select appId, AppName from tblAppName");
                    objCommand.CommandTimeout = 0;
                    dr = objSource.ExecuteReader(objCommand);
                    while (dr.Read())
                    {
                        // As in the SQL path, a duplicate id throws here and the catch below
                        // swallows it.
                        dAppName.Add(Convert.ToInt32(dr["appId"].ToString()), dr["AppName"].ToString().Trim().ToUpper());
                    }
                    dr.Close();

                    objCommand = objSource.GetSqlStringCommand("select serverID, serverName from tblServerNames");
                    dr = objSource.ExecuteReader(objCommand);
                    while (dr.Read())
                    {
                        dServerName.Add(Convert.ToInt32(dr["serverID"].ToString()), dr["serverName"].ToString().Trim().ToUpper());
                    }
                    dr.Close();
                    objCommand = objSource.GetSqlStringCommand("select UserID, UserName from tblUserDetails");
                    dr = objSource.ExecuteReader(objCommand);
                    while (dr.Read())
                    {
                        dUserName.Add(Convert.ToInt32(dr["UserID"].ToString()), dr["UserName"].ToString().Trim().ToUpper());
                    }
                    dr.Close();

                    objCommand = objSource.GetSqlStringCommand("select HostID, HostName from tblHostDetails");
                    dr = objSource.ExecuteReader(objCommand);
                    while (dr.Read())
                    {
                        dHostName.Add(Convert.ToInt32(dr["HostID"].ToString()), dr["HostName"].ToString().Trim().ToUpper());
                    }
                    dr.Close();
                    CGlobalLogging.Debug("CallService_DoWork", "Read Master table values");
                }
                catch (Exception ex)
                {
                    string str = ex.ToString();
                }
                #endregion
                OleDbCommand objCmd = new OleDbCommand("SELECT max(ID)AS ID FROM UserDetailedLogTemp", conn);
                objCmd.CommandTimeout = 0;
                // Runs against the temp file. MAX over an empty table gives DBNull, so iID stays
                // 0.
                object obj = objCmd.ExecuteScalar();

                int iID = 0;
                if (!obj.Equals(DBNull.Value))
                {
                    iID = Convert.ToInt32(obj);
                }
                // Same resampling rule as the SQL path: rows with ID 0 or the newest ID are
                // removed before they are rebuilt.
                OleDbCommand objCmd1 = new OleDbCommand("Delete from UserDetailedLogTemp where ID=0 or ID=" + iID) { CommandTimeout = 0, Connection=conn };
                objCmd1.ExecuteNonQuery();

                string iSampleTime = string.Empty;

                // Jet SQL form of the log query, run on the main database. IIf stands in for CASE
                // and ISNULL, and here a Licenses value of 0 also becomes 1, unlike the SQL Server
                // query. The union is wrapped in parentheses, and each part is ordered by
                // CheckedOutDate.
                iSampleTime = "(SELECT A.ServerName,A.UserName,A.UserHost,A.AppName,dateadd('s',-(second(A.DateField)),A.DateField) as DateField,IIf(IsNull([A.lingerDate]),0,1) As LingerValue,dateadd('s',-(second(A.CheckedOutDate)),A.CheckedOutDate) as CheckedOutDate,A.LicHandle,IIf(IsNull([A.Licenses]) OR A.Licenses=0,1,A.Licenses) AS Licenses,IIf(IsNull([A.ID]),0,ID) AS ID FROM tblUserDetailedLog A WHERE A.ID >=" + iID + " ORDER BY CheckedOutDate UNION ALL SELECT B.ServerName,B.UserName,B.UserHost,B.AppName,dateadd('s',-(second(B.DateField)),B.DateField) as DateField,IIf(IsNull([B.lingerDate]),0,1) As LingerValue,dateadd('s',-(second(B.CheckedOutDate)),B.CheckedOutDate) as CheckedOutDate,B.LicHandle,IIf(IsNull([B.Licenses]) OR B.Licenses=0,1,B.Licenses) AS Licenses,0 As ID  FROM tblUserDetailedLogPrev B ORDER BY CheckedOutDate)";

                
                objCommand = objSource.GetSqlStringCommand(iSampleTime);
                objCommand.CommandTimeout = 0;
                dr = objSource.ExecuteReader(objCommand);
                System.Data.DataTable dt = new System.Data.DataTable();
                System.Data.DataColumn dc1 = new System.Data.DataColumn("ServerName");
                dt.Columns.Add(dc1);
                System.Data.DataColumn dc2 = new System.Data.DataColumn("UserName");
                dt.Columns.Add(dc2);
                System.Data.DataColumn dc3 = new System.Data.DataColumn("UserHost");
                dt.Columns.Add(dc3);
                System.Data.DataColumn dc4 = new System.Data.DataColumn("AppName");
                dt.Columns.Add(dc4);
                System.Data.DataColumn dc5 = new System.Data.DataColumn("DateField");
                dc5.DataType = System.Type.GetType("System.DateTime");
                dt.Columns.Add(dc5);
                System.Data.DataColumn dc6 = new System.Data.DataColumn("LingerValue");
                dc6.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(dc6);
                System.Data.DataColumn dc7 = new System.Data.DataColumn("Licenses");
                dc7.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(dc7);
                System.Data.DataColumn dc8 = new System.Data.DataColumn("ID");
                dc8.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(dc8);
                string sqlStr = "SELECT * FROM UserDetailedLogTemp";
                string sqlInsStr = "INSERT INTO UserDetailedLogTemp(ServerName,UserName,UserHost,AppName,DateField,LingerValue,Licenses,ID) VALUES (@ServerName, @UserName, @UserHost, @AppName,@DateField,@LingerValue,@Licenses,@ID)";
                // The select text only constructs the adapter. Update uses the InsertCommand for
                // rows in Added state, which covers every row added below.
                OleDbDataAdapter da = new OleDbDataAdapter(sqlStr, conn);
                #region "INSERT COMMAND"
                da.InsertCommand = new OleDbCommand(sqlInsStr);
                // OleDb binds parameters by position, so this order must match the VALUES list.
                // Each parameter reads the DataTable column named as its last argument.
                da.InsertCommand.Parameters.Add("@ServerName", OleDbType.VarChar, 100, "ServerName");
                da.InsertCommand.Parameters.Add("@UserName", OleDbType.VarChar, 100, "UserName");
                da.InsertCommand.Parameters.Add("@UserHost", OleDbType.VarChar, 100, "UserHost");
                da.InsertCommand.Parameters.Add("@AppName", OleDbType.VarChar, 100, "AppName");
                da.InsertCommand.Parameters.Add("@DateField", OleDbType.Date, 25, "DateField");
                da.InsertCommand.Parameters.Add("@LingerValue", OleDbType.Numeric, 10, "LingerValue");
                da.InsertCommand.Parameters.Add("@Licenses", OleDbType.Numeric, 10, "Licenses");
                da.InsertCommand.Parameters.Add("@ID", OleDbType.Numeric, 10, "ID");
                da.InsertCommand.Connection = conn;
                #endregion
                dt.Rows.Clear();

                while (dr.Read())
                {
                    try
                    {
                        DateTime DefaultTime = Convert.ToDateTime(dr["CheckedOutDate"]);
                        // Same snapping as the SQL path: 10:37 with step 10 gives 10:30. A step of
                        // 0 throws a divide-by-zero that is caught for each row.
                        DefaultTime = DefaultTime.AddMinutes(-(DefaultTime.Minute % iPrecisionVale));

                        int iServerID = dServerName.FirstOrDefault(x => x.Value == dr["ServerName"].ToString().Trim().ToUpper()).Key;
                        int iUserID = dUserName.FirstOrDefault(x => x.Value == dr["UserName"].ToString().Trim().ToUpper()).Key;
                        int iHostID = dHostName.FirstOrDefault(x => x.Value == dr["UserHost"].ToString().Trim().ToUpper()).Key;
                        int iAppID = dAppName.FirstOrDefault(x => x.Value == dr["AppName"].ToString().Trim().ToUpper()).Key;

                        // Adds one row per step while the time is before DateField, so four rows
                        // for 10:37 to 11:05 at step 10.
                        while (DefaultTime < Convert.ToDateTime(dr["DateField"]))
                        {
                            dt.Rows.Add(new Object[] {
                                dr["ServerName"],
                                dr["UserName"],
                                dr["UserHost"],
                                dr["AppName"],
                                DefaultTime,
                                dr["LingerValue"],
                                dr["Licenses"],
                                dr["ID"]
                            });
                            DefaultTime = DefaultTime.AddMinutes(Convert.ToDouble(iPrecisionVale));
                        }
                        // The connection is reopened when needed, because each flush closes the
                        // shared conn after its Update.
                        if (dt.Rows.Count > 100000)
                        {
                            if (da.InsertCommand.Connection.State == ConnectionState.Closed)
                            {
                                da.InsertCommand.Connection.Open();
                            }
                            // Update sends one INSERT for each buffered row. Rows that are already
                            // inserted are marked unchanged, so a retry after a partial failure
                            // sends only the rest.
                            da.Update(dt);
                            da.InsertCommand.Connection.Close();

                            dt.Rows.Clear();
                        }
                    }
                    catch (Exception ex)
                    {
                        CGlobalLogging.Error("SamplingNewRecord", ex.ToString());
                    }
                }
                if (da.InsertCommand.Connection.State == ConnectionState.Closed)
                {
                    da.InsertCommand.Connection.Open();
                }
                // Writes the remaining rows. An empty buffer sends nothing.
                da.Update(dt);
                da.InsertCommand.Connection.Close();
                dt.Rows.Clear();
                dr.Close();
                conn.Close();
                dr.Dispose();
                da.Dispose();
                conn.Dispose();
            }
            catch (Exception ExceptionObj)
            {
                CGlobalLogging.Error("SamplingNewRecord", "Outer: "+ExceptionObj.ToString());
            }
            finally
            {
                // Forces a collection after every pass, including a failed one.
                GC.Collect();
            }
        }

        /// <summary>
        /// Returns true only when the provider is OleDb and the -temp.mdb file beside the
        /// configured database is larger than 1.9 GiB. Any other provider, or any error while
        /// reading the path or the file, gives false.
        /// </summary>
        private static bool CheckAccessDBSize()
        {

            Database objSource = DatabaseFactory.CreateDatabase();
            if (objSource.DbProviderFactory.ToString() == "System.Data.OleDb.OleDbFactory")
            {
                try
                {
                    DatabaseSettings conSettings = (DatabaseSettings)ConfigurationManager.GetSection("dataConfiguration");
                    string StrConnection = ConfigurationManager.ConnectionStrings[conSettings.DefaultDatabase].ConnectionString;
                    // Expects the path as the second ';' entry. Provider=X;Data
                    // Source=C:\d\logs.mdb gives C:\d\logs.mdb, which then becomes
                    // C:\d\logs-temp.mdb. With no second entry or no '=', dbPath stays empty,
                    // FileInfo throws, and the catch returns false.
                    string[] splStr = StrConnection.Split(';');
                    string[] splDsn = new string[0];
                    string dbPath = string.Empty;
                    if (splStr.Length > 1)
                    {
                        splDsn = splStr[1].Split('=');
                    }
                    if (splDsn.Length > 1)
                    {
                        dbPath = splDsn[1];
                    }
                    dbPath = dbPath.Replace(".mdb", "-temp.mdb");
                    FileInfo fInfo = new FileInfo(dbPath);
                    // Divides the byte count by 2^30. 2,100,000,000 bytes gives about 1.96, which
                    // is over the limit; 2,000,000,000 gives about 1.86 and passes. A missing file
                    // makes Length throw, which returns false.
                    float lngSize = fInfo.Length / 1073741824.0F;
                    CGlobalLogging.Debug("CheckAccessDBSize", "lngSize: " + lngSize);
                    if (lngSize > 1.9)
                    {
                        CGlobalLogging.Error("CheckAccessDBSize", "The Temp Database size exceeds 1.9 GB. Maximum size is 2 GB. Please re configure your data base");
                        return true;
                    }
                }
                catch (Exception ExceptionObj)
                {
                    CGlobalLogging.Error("CheckAccessDBSize", ExceptionObj.ToString());
                    return false;
                }
            }
            return false;

        }

        /// <summary>
        /// Designer components are released only on an explicit Dispose; the ServiceBase cleanup
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Placeholder name that the constructor overwrites right after this call.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // Service1
            // 
            this.ServiceName = "Service1";
        }
    }
}
