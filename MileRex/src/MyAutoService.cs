/*
 * Stores report schedules as XML files in one folder under the common application data directory
 * and runs a background loop that acts on them when they fall due. SetSerialize wraps an
 * AutoFlexData in a FENROTORSerialize and writes it to a file chosen by CheckFileName; the
 * GetDeSerialize methods read such files back, and GetReportList and DeleteReport list or remove
 * them by extension, with .xml for active schedules and .disabled for stopped ones.
 * BackobjAutoChart_DoWork scans the .xml files once a minute, sets each data object's date range
 * with SetFromToDate, tests the schedule against the clock, calls CallChartCls.ChartServicecls and
 * stores the next run time with UpdateTime; a schedule that throws is renamed to .disabled. The
 * static iWorkerRunning flag lets only one loop run at a time, and the completion handler starts a
 * new worker while .xml files remain.
 */
using System;
using System.IO;
using SoldeVo;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Threading;
using System.Globalization;
using System.Linq;

    /// <summary>
    /// Implements the methods Defined in interface IMyAutoService by using sml serialization and deserailize
    /// </summary>
    public class MyAutoService : IMyAutoService
    {
        #region Public Methods

        /// <summary>
        /// Gets the Report List from system based on the file type
        /// </summary>
        /// <param name="iFileType">int, Give the type of file, that is xml or disabled</param>
        /// <returns>List<string></returns>
        public List<string> GetReportList(int iFileType)
        {
            // Starting with an empty array means an iFileType other than 1 or 2 leaves nothing to
            // loop over, so the method returns an empty list rather than failing on null.
            string[] fileNames = new string[] { }; 
            List<string> fileCollection = new List<string>();
            try
            {
                // Every method here builds the same report folder from CommonApplicationData plus
                // the same two subfolder names, so a change to the folder must be made in each of
                // them and in IsInReportFolder.
                string CommonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service";
                if (Directory.Exists(CommonPath))
                {
                    // Type 1 lists active schedules; type 2 lists the ones the background loop
                    // renamed to .disabled after an error while processing them.
                    if (iFileType == 1)//xml
                    {
                        fileNames = Directory.GetFiles(CommonPath, "*.xml");
                    }
                    else if(iFileType == 2)//disabled
                    {
                        fileNames = Directory.GetFiles(CommonPath, "*.disabled");
                    }

                    foreach (string iFile in fileNames)
                    {
                        // Only the bare name goes back, e.g. a file ending in
                        // "\\DailyAutoChart1.xml" yields "DailyAutoChart1"; DeleteReport and the
                        // single-argument GetDeSerialize methods take this short form and rebuild
                        // the full path themselves.
                        fileCollection.Add(Path.GetFileNameWithoutExtension(iFile));
                    }
                }
                else
                {
                    // A missing folder is not created here; it is logged and the caller gets an
                    // empty list.
                    CGlobalLogging.Error("GetReportList", "This path is not existing: " + CommonPath);
                }
            }
            catch (Exception ex)
            {
                // Any I/O failure is logged and the list as built so far is returned, so callers
                // never see an exception from this method.
                CGlobalLogging.Error("Error57", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
            return fileCollection;
        }

        /// <summary>
        /// Implements Method defined in Interface of MyAutoService Delete Report
        /// </summary>
        /// <param name="iFileType">int, give the type of file, Like xml or disabled</param>
        /// <param name="Collection">List<string>, Give the list of file names need to be deleted</param>
        /// <returns>string, return the CommonApplicationData path</returns>
        public string DeleteReport(int iFileType,List<string> Collection)
        {
            // This is the application data root, not the report folder, and it is the value the
            // method hands back to its caller; the report subfolders are appended per name below.
            string CommonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            try
            {
                // A null Collection makes this foreach throw, which the outer catch logs; each
                // name is otherwise handled on its own.
                foreach (string ReportFileName in Collection)
                {


                    // Each name has its own try so that one failed delete does not stop the
                    // remaining names; exceptions in this block are dropped without a log entry.
                    try
                    {
                        // With an iFileType other than 1 or 2 the path stays empty, File.Exists
                        // reports false for it and nothing is deleted, but the pause below still
                        // happens.
                        string PathContains = string.Empty;
                        if (iFileType == 1)//xml
                        {
                            PathContains = CommonPath + "\\FENROTOR World\\FENROTOR FlexReport Service\\" + ReportFileName + ".xml";
                        }
                        else if (iFileType == 2)//disabled
                        {
                            PathContains = CommonPath + "\\FENROTOR World\\FENROTOR FlexReport Service\\" + ReportFileName + ".disabled";
                        }

                        // IsInReportFolder resolves the joined path, so a name whose ".." segments
                        // lead out of the report folder is left alone even when that file exists.
                        if (File.Exists(PathContains) && IsInReportFolder(PathContains))
                        {
                            File.Delete(PathContains);
                        }
                        // The two-second pause follows every name, deleted or not, so a list of
                        // five names takes at least ten seconds to return.
                        System.Threading.Thread.Sleep(2000);
                    }
                    catch { }

                }

            }
            catch (Exception ex)
            {
                CGlobalLogging.Error("Error58", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }

            // The caller receives the CommonApplicationData root computed at the start, whatever
            // happened to the deletes.
            return CommonPath;
        }

        /// <summary>
        /// Implements Method which is defined in Interface MyAutoService Called to set Serialize
        /// </summary>
        /// <param name="value"></param>
        public void SetSerialize(AutoFlexData value)
        {

            // The outer try covers the whole save; the inner try around the write lets a failed
            // write be logged while the method still goes on to check whether a background worker
            // should be started.
            try
            {
                DataObject obj1 = value.DataObjectValue;

                // Every call waits five seconds before anything is written, so callers of
                // SetSerialize are blocked at least that long.
                Thread.Sleep(5000);
                // FENROTORSerialize is the root type written to disk; all the GetDeSerialize
                // methods read the same type back, so its shape fixes the file format.
                FENROTORSerialize ObjSerialize = new FENROTORSerialize();
                ObjSerialize.DataObjectValue = value.DataObjectValue;
                ObjSerialize.AutoChartSchedule = value.AutoChartSchedule;
                // StartedFileName is cleared so that after this call it holds a path only if this
                // call picked a new file name.
                StartedFileName = string.Empty;
        
        //serialized file stored in ProgramData directory.
        string CommonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service";
         
                // The report folder is created on the first save; later reads and the loop assume
                // it exists.
                if (!Directory.Exists(CommonPath))
                {
                    Directory.CreateDirectory(CommonPath);
                }
                // A fresh file name is picked when the schedule has no CurrentFileName yet or its
                // stored path resolves outside the report folder; a schedule that already has a
                // valid path is written back over that same file.
                if (ObjSerialize.AutoChartSchedule.CurrentFileName == null || ObjSerialize.AutoChartSchedule.CurrentFileName.Trim().Equals(string.Empty) || !IsInReportFolder(ObjSerialize.AutoChartSchedule.CurrentFileName))
                {
                    // CheckFileName returns a full path in the report folder, e.g. ending in
                    // "\\Sales.xml", or "\\DailyAutoChart1.xml" when no image name is set; if it
                    // finds no free name it returns the folder path unchanged.
                    CommonPath = CheckFileName(CommonPath, value.AutoChartSchedule);

                    // The chosen path is stored inside the schedule, so it is serialized into the
                    // file itself; later saves and the loop's daily UpdateTime calls find the file
                    // through this value.
                    ObjSerialize.AutoChartSchedule.CurrentFileName = CommonPath;
                    StartedFileName = CommonPath;
                }
                else
                {
                    // Reaching here means CurrentFileName is non-empty and inside the report
                    // folder, so this is an update of an existing schedule file.
                    CommonPath = ObjSerialize.AutoChartSchedule.CurrentFileName;
                    if (File.Exists(CommonPath))
                    {
                        // Deleting first means the OpenOrCreate open below starts from an empty
                        // file; OpenOrCreate alone does not truncate, so a shorter new document
                        // would leave old bytes after its end.
                        File.Delete(CommonPath);
                    }
                }
                try
                {

                    // Both branches above leave the target path in CurrentFileName, so it is read
                    // once more here to get a single value for the write.
                    CommonPath = ObjSerialize.AutoChartSchedule.CurrentFileName;
                    // This check also catches CheckFileName's fallback: the bare folder path lacks
                    // the trailing separator that IsInReportFolder requires, so when no free name
                    // was found nothing is written and the error is logged.
                    if (IsInReportFolder(CommonPath))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(FENROTORSerialize));
                        // The file is opened with ReadWrite sharing so another reader holding the
                        // same file does not block the write.
                        Stream tx = File.Open(CommonPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                        serializer.Serialize(tx, ObjSerialize);
                        tx.Close();
                    }
                    else
                    {
                        CGlobalLogging.Error("Error59", "Report file is outside the report folder: " + CommonPath);
                    }
                }
                catch (Exception ex1)
                {
                    // A write failure is only logged; the caller gets no sign that the schedule
                    // was not saved.
                    CGlobalLogging.Error("Error59", ex1.ToString());
                }
                //Check whether as soon as adding schedule, need to run or not 
                CommonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service";
                // A worker is started only when this save left exactly one .xml file, i.e. the
                // first active schedule; with two or more, none starts here, and a loop already
                // running lists the folder on every pass and so picks the new file up.
                if (Directory.Exists(CommonPath) && Directory.GetFiles(CommonPath, "*.xml").Count() == 1)
                {
                    BackgroundWorker bWorker = new BackgroundWorker();
                    bWorker.DoWork += new DoWorkEventHandler(BackobjAutoChart_DoWork);
                    bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackobjAutoChart_RunWorkerCompleted);
                    // RunWorkerAsync returns at once; the loop runs in DoWork on a thread-pool
                    // thread, and if another loop holds iWorkerRunning this one ends immediately
                    // as cancelled.
                    bWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner write, such as a null AutoChartSchedule or a folder
                // that cannot be created, are logged and swallowed here.
                CGlobalLogging.Error("Error59", ex.Source + " " + ex.StackTrace + " " + ex.Message);

            }
        }

        /// <summary>
        /// Implements Method which is defined in Interface MyAutoService to Dsesriealize the passed filename
        /// </summary>
        /// <param name="ReportFileName">string, Passing the filename to be desrialized</param>
        /// <returns>Dataobject object which will have the details of the current report needs to be generated</returns>
        public DataObject GetDeSerializeFlexData(string ReportFileName)
        {
            // This default wrapper is what the method falls back on when the file cannot be read.
            FENROTORSerialize ObjSerialize = new FENROTORSerialize();
            // A value that does not contain the application data path is taken as a short report
            // name and expanded, so "Weekly1" becomes the report folder plus "\\Weekly1.xml"; a
            // full path, as the loop passes, is used unchanged.
            if (!ReportFileName.Contains(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)))
            {
                ReportFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service\\" + ReportFileName + ".xml";
            }
            string CommonPath = ReportFileName;
            try
            {
                // Checking File.Exists first means the OpenOrCreate mode below never creates an
                // empty file here.
                if (File.Exists(CommonPath) && IsInReportFolder(CommonPath))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(FENROTORSerialize));
                    Stream tx = File.Open(CommonPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    // Malformed XML makes Deserialize throw; the catch logs it together with the
                    // requested name and the default wrapper is used.
                    ObjSerialize = (FENROTORSerialize)deserializer.Deserialize(tx);
                    tx.Close();
                }
            }
            catch (Exception ex)
            {
                // The logged name is the expanded path, since ReportFileName was reassigned above.
                CGlobalLogging.Error("Error60", ex.Source + " " + ex.StackTrace + " " + ex.Message + " ReportFileName: " + ReportFileName);
            }
            // When the file is missing, outside the folder or unreadable, this returns
            // DataObjectValue from a new FENROTORSerialize.
            return ObjSerialize.DataObjectValue;
        }

        /// <summary>
        /// Implements Method defined in Interface of MyAutoService GetDeSerializeScheduleData, return the AutoChartScheduleInfo object
        /// </summary>
        /// <param name="ReportFileName">string, passing the string for the deserialization</param>
        /// <returns>AutoChartScheduleInfo, returns the object of AutoChartScheduleInfo</returns>
        public AutoChartScheduleInfo GetDeSerializeScheduleData(string ReportFileName)
        {
            // Same lookup rules as GetDeSerializeFlexData, but only the schedule part is returned;
            // the loop calls both methods on one file, so each file is parsed twice per pass.
            FENROTORSerialize ObjSerialize = new FENROTORSerialize();
            string CommonPath = ReportFileName;
            // A full path containing the application data directory is kept as is; anything else
            // is treated as a short name under the report folder.
            if (!ReportFileName.Contains(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)))
            {
                CommonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service\\" + ReportFileName + ".xml";
            }
            try
            {
                // The folder check uses the resolved path, so a short name with ".." segments that
                // leaves the report folder is not read.
                if (File.Exists(CommonPath) && IsInReportFolder(CommonPath))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(FENROTORSerialize));
                    Stream tx = File.Open(CommonPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    ObjSerialize = (FENROTORSerialize)deserializer.Deserialize(tx);
                    tx.Close();
                }
            }
            catch (Exception ex)
            {
                CGlobalLogging.Error("Error61", ex.Source + " " + ex.StackTrace + " " + ex.Message + " ReportFileName: " + ReportFileName);
            }
            // The loop tests this result for null before using it, so a missing or unreadable file
            // is skipped on that pass.
            return ObjSerialize.AutoChartSchedule;
        }

        /// <summary>
        /// Implements method defined in Interface of MyAutoService Called to Start Existing File
        /// </summary>
        public void StartExistingFile()
        {
            // Used to resume processing of schedules already on disk; unlike StartAutoChartService
            // it starts nothing when there is no work.
            try
            {

                //Serialized  file stored in ProgramData .
                string CommonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service";

              
                // A missing report folder is logged rather than created; SetSerialize and
                // TrackAutoChart are the ones that create it.
                if (Directory.Exists(CommonPath))
                {
                    // At least one active .xml file is required; .disabled files alone do not
                    // start the loop.
                    if ((Directory.GetFiles(CommonPath, "*.xml").Count() > 0))
                    {
                        // If a loop is already running, this worker sees iWorkerRunning set and
                        // ends at once as cancelled, and the completion handler then starts no
                        // further worker.
                        BackgroundWorker bWorker = new BackgroundWorker();
                        bWorker.DoWork += new DoWorkEventHandler(BackobjAutoChart_DoWork);
                        bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackobjAutoChart_RunWorkerCompleted);
                        bWorker.RunWorkerAsync();
                    }
                }
                else
                {
                    CGlobalLogging.Error("StartExistingFile", "This path is not existing: " + CommonPath);
                }
            }
            catch (Exception ex)
            {
                CGlobalLogging.Error("Error62", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
        }

        /// <summary>
        /// Implements Private Method which will be called at the completion of background worker thread
        /// </summary>
        /// <param name="sender">object, Sender which triggered the event</param>
        /// <param name="e">RunWorkerCompletedEventArgs, event args of the background worker completed event</param>
        /// 
        private void BackobjAutoChart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string str = string.Empty;
            try
            {
                // This handler runs after DoWork has returned and its finally block has cleared
                // iWorkerRunning, so a worker started here can take the flag.
                string CommonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service";
                // GetFiles on a folder that no longer exists throws; the catch below logs that and
                // no new worker is started.
                DirectoryInfo di = new DirectoryInfo(CommonPath);
                // Starting a fresh worker on completion keeps the loop alive after a failure in
                // the outer catch. A worker that ended because another one was running starts none.
                if (!e.Cancelled && di.GetFiles("*.xml").Count() > 0)
                {
                    // After a loop that ended because the folder was empty, this recheck starts a
                    // new one only if a schedule was added in between; after a loop that ended on
                    // an exception, it restarts processing.
                    BackgroundWorker bWorker = new BackgroundWorker();
                    bWorker.DoWork += new DoWorkEventHandler(BackobjAutoChart_DoWork);
                    bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackobjAutoChart_RunWorkerCompleted);
                    bWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                // TrackAutoChart rethrows its own failures, so an error while writing this log
                // line leaves the handler.
                TrackAutoChart("BackobjAutoChart_RunWorkerCompleted  e.Error=", ex.Message.ToString() + Environment.NewLine + ex.StackTrace.ToString());
            }

        }

        /// <summary>
        /// Implementation of StartAutoChartService method defined in IMyAutoService interface
        /// </summary>
        public void StartAutoChartService()
        {
              try
            {
                // The worker is started without checking the folder; with no .xml files DoWork
                // returns on its first pass, and with no folder its GetFiles throws into the outer
                // catch.
                BackgroundWorker bWorker = new BackgroundWorker();
                bWorker.DoWork += new DoWorkEventHandler(BackobjAutoChart_DoWork);
                bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackobjAutoChart_RunWorkerCompleted);
                bWorker.RunWorkerAsync();
                // The caller is held for five seconds after the worker is queued; the worker
                // itself keeps running after this method returns.
                Thread.Sleep(5000);
            }
            catch (Exception ex)
            {
                CGlobalLogging.Error("Error53", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
        }

        /// <summary>
        /// Implements private method which will work as background process for performing the basic operation required 
        /// </summary>
        /// <param name="sender">object, Sender which triggered the event</param>
        /// <param name="e">DoWorkEventArgs, event args of the background worker</param>
        private void BackobjAutoChart_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only one loop goes over the schedules at a time; the running one picks up new files.
            if (Interlocked.CompareExchange(ref iWorkerRunning, 1, 0) != 0)
            {
                e.Cancel = true;
                return;
            }
            // CommonPath is the report folder that the loop lists on every pass.
            string CommonPath = string.Empty;
            // 60000 milliseconds, one minute between passes over the schedule files.
            int iIntervalTime = 60000;
            CommonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service";
            
            string NewFileName = "";
            try
            {
                // The loop ends only when a pass finds no .xml files or an exception reaches the
                // outer catch; the finally block clears the running flag either way.
                while (true)
                {
                    DirectoryInfo info = new DirectoryInfo(CommonPath);
                    // The file list is taken once per pass; files added during the pass are seen
                    // on the next one.
                    FileInfo[] iFileList = info.GetFiles("*.xml");

                    if (iFileList.Count() > 0)
                    {

                    }
                    else
                    {
                        // Returning here goes through finally, which clears iWorkerRunning; the
                        // completion handler then checks the folder again and restarts only if a
                        // file has appeared.
                        return;
                    }

                    foreach (FileInfo ObjFileInfo in iFileList)
                    {
                        string fenrotor_StrStart = ObjFileInfo.FullName;
                        // A file listed at the start of the pass may have been deleted or renamed
                        // since, for example by DeleteReport, so it is checked again before
                        // reading.
                        if (File.Exists(fenrotor_StrStart))
                        {
                            // A full garbage collection is forced before each schedule file is
                            // handled.
                            System.GC.Collect();
                            List<object> objectList = new List<object>();
                            DataObject objdata = null;
                            AutoChartScheduleInfo objscadule = null;
                            // NewFileName holds the full path, which the GetDeSerialize methods
                            // use unchanged because it contains the application data directory; it
                            // is also the name written to the error log and the target of the
                            // monthly UpdateTime calls.
                            NewFileName = fenrotor_StrStart;
                            objdata = GetDeSerializeFlexData(NewFileName);
                            objscadule = GetDeSerializeScheduleData(NewFileName);
                          
                            // A file that is missing, outside the folder or unreadable gives
                            // default objects, and a null part makes the file be skipped on this
                            // pass without disabling it.
                            if (objscadule != null && objdata != null)
                            {
                                // The date range is recalculated from the current clock each pass
                                // and kept only in memory; UpdateTime writes just the next run
                                // time back to the file.
                                objdata = SetFromToDate(objdata);
                                
                                //check time for Hourlyoptions
                                if (objscadule.UpdateType == "Hourly")
                                {

                                    try
                                    {
                                        // HourlyTime is read as a number of minutes between runs;
                                        // zero or negative never runs, and a non-numeric value
                                        // throws FormatException, which sends the file to the
                                        // catch below and renames it to .disabled.
                                        if (Convert.ToInt32(objscadule.HourlyTime) > 0)
                                        {
                                            DateTime dtnow;
                                            Int32 minutes = Convert.ToInt32(objscadule.HourlyTime);
                                            // Hourly schedules keep their next run time in
                                            // DailyTime, the same element the Daily branch uses
                                            // and that UpdateTime writes for the "Daily" option.
                                            string strdailytime = objscadule.DailyTime.ToString().Trim();
                                            if (string.IsNullOrEmpty(strdailytime))
                                                dtnow = DateTime.Now;
                                            else
                                            {
                                                // Two stored forms are read: one containing '/', '.'
                                                // or '-' is parsed by Convert.ToDateTime using the
                                                // current culture, and the compact form that
                                                // UpdateTime writes, eight digits, a space and six
                                                // digits, is cut by position.
                                                if ((strdailytime.Contains('/')) || (strdailytime.Contains('.')) || (strdailytime.Contains('-')))
                                                    dtnow = Convert.ToDateTime(strdailytime);
                                                else
                                                {
                                                    string[] timesplit = strdailytime.Split(' ');
                                                    // In the compact form characters 0-3 give the year,
                                                    // 4-5 the month and 6-7 the day, and the part after
                                                    // the space gives hour, minute and second, e.g.
                                                    // "143000" is 14:30:00; a value with no space makes
                                                    // timesplit[1] throw, and the file is disabled.
                                                    dtnow = new DateTime(Convert.ToInt32(timesplit[0].Substring(0, 4)), Convert.ToInt32(timesplit[0].Substring(4, 2)), Convert.ToInt32(timesplit[0].Substring(6, 2)), Convert.ToInt32(timesplit[1].Substring(0, 2)), Convert.ToInt32(timesplit[1].Substring(2, 2)), Convert.ToInt32(timesplit[1].Substring(4, 2)));
                                                }
                                            }

                                            // An hourly run fires once the stored time has
                                            // passed, or at once when none is stored. The next
                                            // time is set to now rounded down to the minute
                                            // plus HourlyTime minutes.
                                            if (dtnow <= DateTime.Now)
                                            {
                                                // The run time is rebuilt from the short date and
                                                // time strings, which drops the seconds: at 14:37:42
                                                // dtnow becomes 14:37, and with HourlyTime 60 the
                                                // stored next run is 15:37:00.
                                                dtnow = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                                                {
                                                    CallChartCls objchartCalss = new CallChartCls();
                                                    // If ChartServicecls throws, UpdateTime below is
                                                    // skipped and the catch renames the file to
                                                    // .disabled, so it is not retried.
                                                    objchartCalss.ChartServicecls(objdata, objscadule);
                                                    dtnow = dtnow.AddMinutes(minutes);
                                                    // The next time goes to the path stored inside the
                                                    // schedule, which SetSerialize set to the file's own
                                                    // path, in the compact form the parser above cuts by
                                                    // position.
                                                    UpdateTime(objscadule.CurrentFileName, dtnow.ToString("yyyyMMdd HHmmss"), "Daily");
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception Execption)
                                    {
                                        try
                                        {
                                            // The renamed file no longer matches *.xml, so later
                                            // passes skip it and GetReportList with type 2 lists
                                            // it.
                                            string destpath = fenrotor_StrStart.Replace(".xml", ".disabled");
                                            // File.Move throws when the destination already
                                            // exists, for example when an earlier .disabled copy
                                            // has the same name; that failure is only logged and
                                            // the .xml file stays active.
                                            File.Move(fenrotor_StrStart, destpath);
                                        }
                                        catch (Exception ex2)
                                        {
                                            TrackAutoChart("DailyReport", "Unable to rename file:" + ex2.ToString());
                                        }
                                        // The error goes to both the TrackAutoChart file and
                                        // CGlobalLogging; the code 'Error54_Daily' is also used
                                        // for the hourly branch.
                                        TrackAutoChart("BackobjAutoChart_DoWork", "DailyReport: " + Execption.ToString());
                                        CGlobalLogging.Error("Error54_Daily", "BackobjAutoChart_DoWork DailyReport: " + NewFileName + ":" + Execption.ToString());
                                    }
                                }
                                //daily option for interval
                                else if (objscadule.UpdateType.ToString().ToUpper().Trim() == "DAILY")
                                {
                                    try
                                    {
                                        DateTime dtnow;
                                        // The daily next-run time is kept in DailyTime; an empty
                                        // value makes dtnow equal the current time, so the
                                        // schedule runs on the first pass that falls on a selected
                                        // weekday.
                                        string strdailytime = objscadule.DailyTime.ToString().Trim();
                                        if (string.IsNullOrEmpty(strdailytime))
                                            dtnow = DateTime.Now;
                                        else
                                        {
                                            if ((strdailytime.Contains('/')) || (strdailytime.Contains('.')) || (strdailytime.Contains('-')))
                                                dtnow = Convert.ToDateTime(strdailytime);
                                            else
                                            {
                                                string[] timesplit = strdailytime.Split(' ');
                                                dtnow = new DateTime(Convert.ToInt32(timesplit[0].Substring(0, 4)), Convert.ToInt32(timesplit[0].Substring(4, 2)), Convert.ToInt32(timesplit[0].Substring(6, 2)), Convert.ToInt32(timesplit[1].Substring(0, 2)), Convert.ToInt32(timesplit[1].Substring(2, 2)), Convert.ToInt32(timesplit[1].Substring(4, 2)));
                                            }

                                            // A stored time already in the past is moved to today
                                            // with the same clock time, so a stored time of 09:00
                                            // from an earlier day becomes 09:00 today.
                                            if (dtnow < DateTime.Now)
                                            {
                                                dtnow = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + dtnow.ToShortTimeString());
                                            }
                                        }

                                        // The weekday flags gate the run; on a day whose flag is
                                        // off nothing runs and nothing is written, and the past
                                        // time is moved to the next selected day when that day
                                        // comes.
                                        if ((objscadule.D_Sunday && DateTime.Now.DayOfWeek == DayOfWeek.Sunday) || (objscadule.D_Monday && DateTime.Now.DayOfWeek == DayOfWeek.Monday) || (objscadule.D_Tuesday && DateTime.Now.DayOfWeek == DayOfWeek.Tuesday) || (objscadule.D_Wednesday && DateTime.Now.DayOfWeek == DayOfWeek.Wednesday) || (objscadule.D_Thursday && DateTime.Now.DayOfWeek == DayOfWeek.Thursday) || (objscadule.D_Friday && DateTime.Now.DayOfWeek == DayOfWeek.Friday) || (objscadule.D_Saturday && DateTime.Now.DayOfWeek == DayOfWeek.Saturday))
                                        {
                                            // Both times are turned into OLE Automation numbers so
                                            // that the fallback below can compare date and time as
                                            // one value.
                                            double dtp = dtnow.ToOADate();
                                            double dtc = DateTime.Now.ToOADate();
                                            // The "t" format holds only hour and minute, so this
                                            // branch fires whenever the clock minute matches the
                                            // stored minute; the date part of dtnow plays no role
                                            // here.
                                            if (dtnow.ToString("t").Equals(DateTime.Now.ToString("t")))
                                            {

                                                {
                                                    CallChartCls objchartCalss = new CallChartCls();
                                                    objchartCalss.ChartServicecls(objdata, objscadule);
                                                    dtnow = dtnow.AddDays(1);
                                                    UpdateTime(objscadule.CurrentFileName, dtnow.ToString("yyyyMMdd HHmmss"), "Daily");
                                                }
                                            }
                                            else if (dtp <= dtc)
                                            {
                                                {
                                                    CallChartCls objchartCalss = new CallChartCls();
                                                    objchartCalss.ChartServicecls(objdata, objscadule);
                                                    // One day is added to the run time, not to the
                                                    // moment of the late run, so the daily clock time is
                                                    // kept.
                                                    dtnow = dtnow.AddDays(1);
                                                    UpdateTime(objscadule.CurrentFileName, dtnow.ToString("yyyyMMdd HHmmss"), "Daily");
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        try
                                        {
                                            string destpath = fenrotor_StrStart.Replace(".xml", ".disabled");
                                            File.Move(fenrotor_StrStart, destpath);
                                        }
                                        catch (Exception ex2)
                                        {
                                            TrackAutoChart("DailyReport", "Unable to rename file:" + ex2.ToString());
                                        }
                                        TrackAutoChart("BackobjAutoChart_DoWork", "DailyReport: " + ex.ToString());
                                        CGlobalLogging.Error("Error54_Daily", "BackobjAutoChart_DoWork DailyReport: " + NewFileName + ":" + ex.ToString());
                                    }
                                }
                                else if (objscadule.UpdateType == "Monthly")
                                {
                                    try
                                    {
                                        DateTime dtnow;
                                        // Monthly schedules keep their next run time in
                                        // MonthlyTime, which is parsed by the same rules as
                                        // DailyTime above.
                                        string strdailytime = objscadule.MonthlyTime.ToString().Trim();
                                        if (string.IsNullOrEmpty(strdailytime))
                                            dtnow = DateTime.Now;
                                        else
                                        {
                                            if ((strdailytime.Contains('/')) || (strdailytime.Contains('.')) || (strdailytime.Contains('-')))
                                                dtnow = Convert.ToDateTime(strdailytime);
                                            else
                                            {
                                                string[] timesplit = strdailytime.Split(' ');
                                                dtnow = new DateTime(Convert.ToInt32(timesplit[0].Substring(0, 4)), Convert.ToInt32(timesplit[0].Substring(4, 2)), Convert.ToInt32(timesplit[0].Substring(6, 2)), Convert.ToInt32(timesplit[1].Substring(0, 2)), Convert.ToInt32(timesplit[1].Substring(2, 2)), Convert.ToInt32(timesplit[1].Substring(4, 2)));
                                            }

                                            // As in the daily branch, a past stored time is moved
                                            // to today at the same clock time before the checks
                                            // below.
                                            if (dtnow < DateTime.Now)
                                            {
                                                dtnow = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + dtnow.ToShortTimeString());
                                            }
                                        }

                                        //Check the date first, then exeute

                                        if (objscadule.M_CheckValue.Equals("Day"))//Day
                                        {
                                            // A monthly "Day" run fires only when today's day
                                            // number equals M_Date. If M_Date is 31, a month with
                                            // only 30 days is skipped for that month.
                                            if (DateTime.Now.Day.Equals(objscadule.M_Date))
                                            {

                                                // These values feed the late-run fallback in the
                                                // same way as in the daily branch.
                                                double dtp = dtnow.ToOADate();
                                                double dtc = DateTime.Now.ToOADate();
                                                if (dtnow.ToString("t").Equals(DateTime.Now.ToString("t")))
                                                {
                                                    CallChartCls objchartCalss = new CallChartCls();
                                                    objchartCalss.ChartServicecls(objdata, objscadule);
                                                    dtnow = dtnow.AddMonths(1);
                                                    // The next run is one month later at the same clock
                                                    // time and is written through NewFileName, the path
                                                    // being read, using the MonthlyTime element.
                                                    UpdateTime(NewFileName, dtnow.ToString("yyyyMMdd HHmmss"), "Monthly");
                                                }
                                                //for case of regenerate chart , if service stops at that chart counter time
                                                else if (dtp <= dtc)
                                                {
                                                    CallChartCls objchartCalss = new CallChartCls();
                                                    objchartCalss.ChartServicecls(objdata, objscadule);
                                                    dtnow = dtnow.AddMonths(1);
                                                    UpdateTime(NewFileName, dtnow.ToString("yyyyMMdd HHmmss"), "Monthly");
                                                }
                                            }
                                           
                                        }
                                        else if (objscadule.M_CheckValue.Equals("The"))//The
                                        {
                                            // dt is the first day of dtnow's month; after a run
                                            // the stored time lies in the next month, so dt lies
                                            // in the future and the check below skips the file
                                            // until that month begins.
                                            DateTime dt = new DateTime(dtnow.Year, dtnow.Month, 1);
                                            int count = 0;
                                            // Weekday names are compared with the English names in
                                            // M_Selected_Day, and the schedule is only looked at
                                            // on that weekday.
                                            if ((objscadule.M_Selected_Day.Equals("Sunday") && DateTime.Now.DayOfWeek == DayOfWeek.Sunday) || (objscadule.M_Selected_Day.Equals("Monday") && DateTime.Now.DayOfWeek == DayOfWeek.Monday) || (objscadule.M_Selected_Day.Equals("Tuesday") && DateTime.Now.DayOfWeek == DayOfWeek.Tuesday) || (objscadule.M_Selected_Day.Equals("Wednesday") && DateTime.Now.DayOfWeek == DayOfWeek.Wednesday) || (objscadule.M_Selected_Day.Equals("Thursday") && DateTime.Now.DayOfWeek == DayOfWeek.Thursday) || (objscadule.M_Selected_Day.Equals("Friday") && DateTime.Now.DayOfWeek == DayOfWeek.Friday) || (objscadule.M_Selected_Day.Equals("Saturday") && DateTime.Now.DayOfWeek == DayOfWeek.Saturday))
                                            {
                                                if (dt > DateTime.Now)
                                                {
                                                    // Not due this month yet: go on with the next schedule file.
                                                    continue;
                                                }
                                                // The loop walks from the first of the month and
                                                // counts each day with the selected weekday up to
                                                // now, e.g. with "Second" and Tuesday it acts when
                                                // the count reaches 2; values other than First to
                                                // Fourth never match.
                                                for (DateTime i = dt; i < dt.AddMonths(1); i = i.AddDays(1))
                                                {

                                                    // Days are at midnight, so today's date counts as
                                                    // reached; if the second Tuesday was missed, the
                                                    // count still reaches 2 on it and the late-run
                                                    // fallback can fire on a later Tuesday of that
                                                    // month.
                                                    if (i.DayOfWeek.ToString().Equals(objscadule.M_Selected_Day) && i <= DateTime.Now)
                                                    {
                                                        count = count + 1;
                                                        if ((objscadule.M_Selected_Week.Equals("First") && count.Equals(1)) ||
                                                                (objscadule.M_Selected_Week.Equals("Second") && count.Equals(2)) ||
                                                                (objscadule.M_Selected_Week.Equals("Third") && count.Equals(3)) ||
                                                                (objscadule.M_Selected_Week.Equals("Fourth") && count.Equals(4)))
                                                        {
                                                            double dtp = dtnow.ToOADate();
                                                            double dtc = DateTime.Now.ToOADate();
                                                            // Same minute match as the daily branch; the break
                                                            // stops the day walk once the run has been handled.
                                                            if (dtnow.ToString("t").Equals(DateTime.Now.ToString("t")))
                                                            {
                                                                CallChartCls objchartCalss = new CallChartCls();
                                                                objchartCalss.ChartServicecls(objdata, objscadule);
                                                                dtnow = dtnow.AddMonths(1);
                                                                UpdateTime(NewFileName, dtnow.ToString("yyyyMMdd HHmmss"), "Monthly");
                                                                break;
                                                            }
                                                            //for case of regenerate chart , if service stops at that chart counter time
                                                            else if (dtp <= dtc)
                                                            {
                                                                CallChartCls objchartCalss = new CallChartCls();
                                                                objchartCalss.ChartServicecls(objdata, objscadule);
                                                                dtnow = dtnow.AddMonths(1);
                                                                UpdateTime(NewFileName, dtnow.ToString("yyyyMMdd HHmmss"), "Monthly");
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                // The matching weekday has been found but its time
                                                                // is still ahead, so the walk stops and a later pass
                                                                // tries again.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                           
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        try
                                        {
                                            string destpath = fenrotor_StrStart.Replace(".xml", ".disabled");
                                            File.Move(fenrotor_StrStart, destpath);
                                        }
                                        catch (Exception ex2)
                                        {
                                            TrackAutoChart("DailyReport", "Unable to rename file:" + ex2.ToString());
                                        }
                                        // Monthly failures go to the same two logs as daily ones,
                                        // with the rename before logging, so the file is already
                                        // .disabled when the entry is written.
                                        TrackAutoChart("BackobjAutoChart_DoWork", "MonthlyReport: " + ex.ToString());
                                        CGlobalLogging.Error("Error54_Monthly", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                                    }
                                }
                               
                            }
                        }
                    }
                    // The pause follows each full pass, so a schedule is checked at most once a
                    // minute and its run time can lag by up to one pass.
                    Thread.Sleep(iIntervalTime);
                   
                }

            }
            catch (Exception ex)
            {
                // An exception outside the per-schedule try blocks, such as a null UpdateType
                // reaching ToString in the daily test, ends the whole loop here; the completion
                // handler then starts a new worker if .xml files remain.
                CGlobalLogging.Error("Error54_Outer", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                // If TrackAutoChart throws here, the exception leaves DoWork after finally and
                // BackgroundWorker passes it to the completion handler in e.Error.
                TrackAutoChart("BackobjAutoChart_DoWork", ex.ToString());
            }
            finally
            {
                // Clearing the flag in finally covers every exit, early return and exception
                // alike, so a later worker can take over.
                Interlocked.Exchange(ref iWorkerRunning, 0);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks whether the given file path lies inside the report folder
        /// </summary>
        /// <param name="filePath">string, file path to check</param>
        /// <returns>bool, true if the path resolves inside the report folder</returns>
        private static bool IsInReportFolder(string filePath)
        {
            try
            {
                // The trailing separator stops a sibling folder whose name starts with the same
                // text from matching. GetFullPath resolves ".." before the comparison.
                string baseDir = Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service").TrimEnd('\\', Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // The comparison ignores case, matching how Windows treats paths; e.g. the report
                // folder path itself, without a trailing separator, does not match and returns
                // false.
                return Path.GetFullPath(filePath).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Paths that GetFullPath rejects, such as null, empty or with invalid characters,
                // are treated as outside the folder.
                return false;
            }
        }

        /// <summary>
        /// Method which will restart the insatnce of background worker thread
        /// </summary>
        /// <param name="strRestartFilebName">string, File name need to be restarted</param>
        private void RestartWorkerWhileErrorHappen(string strRestartFilebName)
        {
            // Both parts of the schedule are read through the same lookup rules as the loop, so a
            // short name or a full path may be passed.
            DataObject objdata = null;
            AutoChartScheduleInfo objscadule = null;
            objdata = GetDeSerializeFlexData(strRestartFilebName);
            objscadule = GetDeSerializeScheduleData(strRestartFilebName);
            // A schedule whose file is gone or unreadable is only logged, and no worker is started
            // for it.
            if (objscadule == null || objdata == null)
            {
                TrackAutoChart("RestartWorkerWhileErrorHappen", "Report Got Deleted in the name of " + strRestartFilebName);
                System.GC.Collect();
                return;


            }
            List<object> objectList = new List<object>();
            objectList.Add(objdata);
            objectList.Add(objscadule);
            objectList.Add(strRestartFilebName);



            BackgroundWorker bWorker = new BackgroundWorker();
            // StartedFileName records the file before the worker is queued; the worker itself
            // still lists and processes the whole folder.
            StartedFileName = strRestartFilebName;
            bWorker.DoWork += new DoWorkEventHandler(BackobjAutoChart_DoWork);
            bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackobjAutoChart_RunWorkerCompleted);
            // RunWorkerAsync passes the list as e.Argument to BackobjAutoChart_DoWork, which
            // starts a full pass over the folder like any other start.
            bWorker.RunWorkerAsync(objectList);

        }

        /// <summary>
        /// Implementation of TrackAutoChart method defined in class MyAutoService
        /// </summary>
        /// <param name="strFunctionName">string, Function Name which will be logged</param>
        /// <param name="StrMessage">string, Track Message which will logged in the logger</param>
        public void TrackAutoChart(string strFunctionName, string StrMessage)
        {
            // Appends one line per call to a daily text file in the Logs subfolder, creating the
            // report folder and Logs folder when needed.
            try
            {
                string strVariable = string.Empty;
                string FileName = string.Empty;
                FileName = string.Empty;
                string strDate = string.Empty;
                string strYear = string.Empty;
                string strMonth = string.Empty;
                string strDay = string.Empty;
                // Each line starts with the hour, minute and second, e.g. "143742 ==> ", followed
                // by the function name and the message.
                strVariable = System.DateTime.Now.ToString("HHmmss") + " ==> ";
               
        //create the directory in system only if not exists.
        string sPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service";

                DirectoryInfo oDir;
                oDir = new DirectoryInfo(sPath);
                if (!oDir.Exists)
                {
                    oDir.Create();
                }
                // The Logs folder sits inside the report folder; GetFiles with "*.xml" there does
                // not search subfolders, so log files never reach the schedule loop.
                sPath = sPath + "\\Logs";
                DirectoryInfo oDirLogs;
                oDirLogs = new DirectoryInfo(sPath);
                if (!oDirLogs.Exists)
                {
                    oDirLogs.Create();
                }

                // "ErrorLog" is the start of the file name, not a folder; the date is appended
                // below.
                sPath = sPath + "\\ErrorLog";

                strYear = System.DateTime.Now.Year.ToString();
                strMonth = System.DateTime.Now.Month.ToString();
                strDay = System.DateTime.Now.Day.ToString();
                // Month and day are not zero-padded, so month 3 day 5 gives a name ending in
                // "-3-5.txt".
                strDate = strYear + "-" + strMonth + "-" + strDay;
                // The true argument opens the file for appending, so each call adds one line to
                // the day's file.
                StreamWriter sw = new StreamWriter(sPath + "_" + strDate + ".txt", true);
                sw.WriteLine(strVariable + strFunctionName + "==>" + StrMessage);
                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
            catch (System.Exception ex)
            {
                CGlobalLogging.Error("Error54_TrackAutoChart", ex.Source + " " + ex.StackTrace + " " + ex.Message);
                // The exception is rethrown, so callers see logging failures; in DoWork's catch
                // blocks this lets it leave the catch.
                throw ex;
            }
        }

        /// <summary>
        /// Update the time in for a particular reports schdeule
        /// </summary>
        /// <param name="strFileName">string, Filename for which reports to be saved</param>
        /// <param name="strTime">string, time which needs to be saved</param>
        /// <param name="strOption">string, option type, means Daily or Monthly</param>
        private void UpdateTime(string strFileName, string strTime, string strOption)
        {
            // The file is edited as a plain XML document rather than deserialized, so only the one
            // time element changes and everything else in the file stays as written.
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the file are not fetched while
            // loading.
            doc.XmlResolver = null;
            // Load throws if the file is missing or not valid XML; in DoWork that sends the
            // schedule into its catch and renames it to .disabled.
            doc.Load(strFileName);

            // Only "Daily" and "Monthly" choose an element; any other option saves the document
            // unchanged.
            if (strOption == "Daily")
            {
                // The XPath depends on the element names that XmlSerializer writes for
                // FENROTORSerialize and AutoChartSchedule.
                XmlNode node = doc.SelectSingleNode("FENROTORSerialize//AutoChartSchedule//DailyTime");
                // If the element is absent nothing is written, so the schedule keeps its old time
                // and can run again on the next pass.
                if (node != null)
                {
                    node.InnerText = strTime;
                }
            }
            else if (strOption == "Monthly")
            {
                XmlNode node = doc.SelectSingleNode("FENROTORSerialize//AutoChartSchedule//MonthlyTime");
                if (node != null)
                {
                    node.InnerText = strTime;
                }
            }
            // Save rewrites the whole file in place at the given path.
            doc.Save(strFileName);
        }

        /// <summary>
        /// Implementation of SetFromToDate method in MyAutoService class
        /// </summary>
        /// <param name="objcurrent">DataObject, The data object instance from which current data to be taken</param>
        /// <returns>DataObject object</returns>
        private DataObject SetFromToDate(DataObject objcurrent)
        {
            // Only one range is applied, checked in this order: month, then week, then preset;
            // with none of the three set the object comes back unchanged.
            try
            {
                if (objcurrent.BMonthChecked)
                {
                    DateTime dtFromDate;
                    DateTime dtToDate;
                    dtFromDate = objcurrent.FromDate;
                    // Subtracting Day - 1 days moves to the first of the month, e.g. the 17th goes
                    // back 16 days; the range then runs from that first at midnight to the first
                    // of the next month.
                    dtFromDate = dtFromDate.AddDays(-(dtFromDate.Day - 1));
                    dtFromDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + "00:00:00");
                    dtToDate = dtFromDate.AddMonths(1);
                    objcurrent.FromDate = dtFromDate;
                    objcurrent.ToDate = dtToDate;
                }
                else if (objcurrent.BWeekChecked)
                {
                    DateTime dtToDate;
                    DateTime dtFromdate;
                    int intDayOfWeek;
                    // The first day of the week comes from the culture of the thread running this
                    // code, so the same schedule can give different weeks under different
                    // cultures.
                    string strFirstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek.ToString();
                    dtFromdate = objcurrent.FromDate;
                    dtFromdate = Convert.ToDateTime(dtFromdate.ToShortDateString() + " " + "00:00");
                    // DayOfWeek counts Sunday as 0 through Saturday as 6, and the offsets below
                    // are built on that numbering.
                    intDayOfWeek = (int)dtFromdate.DayOfWeek;
                    if (strFirstDay == "Monday")
                    {
                        dtFromdate = objcurrent.FromDate;
                        dtFromdate = Convert.ToDateTime(dtFromdate.ToShortDateString() + " " + "00:00");
                        // The same variable names swap roles here. dtToDate holds the start of the
                        // week and dtFromdate holds the end. With Monday as the first day, a
                        // Sunday (DayOfWeek 0) goes back 6 days to the preceding Monday.
                        dtToDate = dtFromdate.AddDays(-((intDayOfWeek + 6) % 7));
                    }
                    else
                    {
                        dtFromdate = objcurrent.FromDate;
                        dtFromdate = Convert.ToDateTime(dtFromdate.ToShortDateString() + " " + "00:00");
                        // With any other first day, the week start is taken as Sunday: a Wednesday
                        // (3) goes back 3 days.
                        dtToDate = dtFromdate.AddDays(-intDayOfWeek);
                    }
                    // The end is seven days after the start, so the range covers one whole week
                    // from midnight to midnight.
                    dtFromdate = dtToDate.AddDays(7);
                    objcurrent.FromDate = dtToDate;
                    objcurrent.ToDate = dtFromdate;
                }
                else if (objcurrent.BPresetChecked)
                {
                    DateTime dtFromDate;
                    DateTime dtToDate;
                    DateTime dtCurrentDate = DateTime.Now;
                    DateTime dtpast;
                    DateTime dtcurrent;
                    int intDayOfWeek;
                    // The index picks a preset range; the case comments name each one, and an
                    // index outside 0 to 18 leaves the dates unchanged.
                    int iIndex = objcurrent.PresetValueSelectedIndex;
                    switch (iIndex)
                    {
                        case 0://last year
                            // For last year the current month is wound back to January of the
                            // previous year, e.g. month 5 goes back four months, then the day and
                            // time are cut to the first at midnight, giving a range of one full
                            // year.
                            dtpast = dtCurrentDate.AddYears(-1);
                            dtpast = dtpast.AddMonths(-(dtCurrentDate.Month - 1));
                            dtFromDate = dtpast.AddDays(-(dtpast.Day - 1));
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddHours(-dtFromDate.Hour);
                            dtToDate = dtFromDate.AddYears(1);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 1://last quateer
                            switch (dtCurrentDate.Month)
                            {
                                case 3:
                                case 6:
                                case 9:
                                case 12:
                                    // For months 3, 6, 9 and 12, Month % 3 is 0, so the step back
                                    // is 5 months: month 3 goes to October of the previous year
                                    // and month 6 to January, the start of the quarter before the
                                    // current one.
                                    dtpast = dtCurrentDate.AddMonths(-((dtCurrentDate.Month % 3) + 5));
                                    // The day is trimmed using the day number that AddMonths left,
                                    // which it may have clamped to the end of a shorter month.
                                    dtFromDate = dtpast.AddDays(-(dtpast.Day - 1));
                                    break;
                                default:
                                    // For other months the step is Month % 3 + 2, e.g. month 5
                                    // goes back 4 to January and month 1 goes back 3 to October of
                                    // the previous year.
                                    dtpast = dtCurrentDate.AddMonths(-((dtCurrentDate.Month % 3) + 2));
                                    dtFromDate = dtpast.AddDays(-(dtpast.Day - 1));
                                    break;
                            }
                            dtFromDate = dtFromDate.AddHours(-dtFromDate.Hour);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            // The range is the three months from that quarter's first day at
                            // midnight.
                            dtToDate = dtFromDate.AddMonths(3);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 2://last month
                            dtCurrentDate = DateTime.Now;
                            // Last month runs from the first of the previous month at midnight to
                            // the first of the current month, e.g. current month 3 gives month 2.
                            dtFromDate = dtCurrentDate.AddMonths(-1);
                            dtFromDate = dtFromDate.AddDays(-(dtFromDate.Day - 1));
                            dtFromDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + "00:00:00");
                            dtToDate = dtFromDate.AddMonths(1);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 3://last week
                            // The whole calculation is done on the date seven days back, so the
                            // week found is the one before the current week.
                            dtCurrentDate = dtCurrentDate.AddDays(-7);
                            DateTime dtcurWeek = Convert.ToDateTime(dtCurrentDate.ToShortDateString() + " " + "00:00");
                            intDayOfWeek = (int)dtcurWeek.DayOfWeek;
                            string strFirstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek.ToString();
                            if (strFirstDay == "Monday")
                            {
                                // With Monday as the first day, a Sunday (DayOfWeek 0) goes back
                                // 6 days to the preceding Monday.
                                dtFromDate = dtcurWeek.AddDays(-((intDayOfWeek + 6) % 7));
                            }
                            else
                            {
                                dtFromDate = dtcurWeek.AddDays(-intDayOfWeek);
                            }
                            dtToDate = dtFromDate.AddDays(7);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 4://Year to date
                            // January is reached from any month without clamping, as it has 31
                            // days, so subtracting the current day number lands on the first of
                            // January.
                            dtpast = dtCurrentDate.AddMonths(-(dtCurrentDate.Month - 1));
                            dtFromDate = dtpast.AddDays(-(dtCurrentDate.Day - 1));
                            dtFromDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + "00:00:00");
                            // The end is one year after the first of January, so the range covers
                            // the whole current year, not only up to today.
                            dtToDate = dtFromDate.AddYears(1);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 5://Quater to date
                            switch (dtCurrentDate.Month)
                            {
                                case 3:
                                case 6:
                                case 9:
                                case 12:
                                    // For months 3, 6, 9 and 12 the step back is 2 months, e.g.
                                    // month 6 goes to April, the first month of the current
                                    // quarter.
                                    dtpast = dtCurrentDate.AddMonths(-((dtCurrentDate.Month % 3) + 2));
                                    dtFromDate = dtpast.AddDays(-(dtCurrentDate.Day - 1));
                                    dtFromDate = dtFromDate.AddHours(-dtFromDate.Hour);
                                    dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                                    dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                                    dtToDate = dtFromDate.AddMonths(3);
                                    break;
                                default:
                                    // For other months the step is Month % 3 - 1: month 5 goes
                                    // back 1 to April, month 4 stays, month 1 stays in January.
                                    dtpast = dtCurrentDate.AddMonths(-((dtCurrentDate.Month % 3) - 1));
                                    dtFromDate = dtpast.AddDays(-(dtpast.Day - 1));
                                    dtFromDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + "00:00:00");
                                    // In both branches the range is the three months of the
                                    // current quarter, from its first day at midnight.
                                    dtToDate = dtFromDate.AddMonths(3);
                                    break;
                            }
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 6://Month
                            dtFromDate = DateTime.Now;
                            // The current month runs from its first day at midnight to the first
                            // of the next month.
                            dtFromDate = dtFromDate.AddDays(-(dtFromDate.Day - 1));
                            dtFromDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + "00:00:00");
                            dtToDate = dtFromDate.AddMonths(1);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 7://Week
                            // The current week is found with the same first-day rule as the week
                            // option above, starting from today at midnight.
                            dtcurrent = Convert.ToDateTime(dtCurrentDate.ToShortDateString() + " " + "00:00");
                            intDayOfWeek = (int)dtcurrent.DayOfWeek;
                            string strfromDate = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek.ToString();
                            if (strfromDate == "Monday")
                            {
                                // With Monday as the first day, a Sunday again goes back 6 days
                                // to the preceding Monday.
                                dtFromDate = dtcurrent.AddDays(-((intDayOfWeek + 6) % 7));
                            }
                            else
                            {
                                dtFromDate = dtcurrent.AddDays(-intDayOfWeek);
                            }
                            dtFromDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + "00:00:00");
                            dtToDate = dtFromDate.AddDays(7);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 14://Last 30 Days
                            dtToDate = DateTime.Now;
                            // Last 30 days starts at midnight 30 days ago and ends at the current
                            // moment.
                            dtFromDate = dtToDate.AddDays(-30);
                            dtFromDate = Convert.ToDateTime(dtFromDate.ToShortDateString() + " " + "00:00:00");
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 17://Last 7 Days
                            dtToDate = DateTime.Now;
                            dtFromDate = dtToDate.AddDays(-7);
                            // Seconds are cut and then minutes, keeping the hour: at 14:37:42 the
                            // start becomes 14:00:00 seven days earlier, and the end is now.
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 18://Last 24 Hours
                            dtToDate = DateTime.Now;
                            // AddDays(-1) gives the same clock time yesterday, cut to the start of
                            // the hour.
                            dtFromDate = dtToDate.AddDays(-1);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 16://Last 14 Days
                            dtToDate = DateTime.Now;
                            dtFromDate = dtToDate.AddDays(-14);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 15://Last 21 Days
                            dtToDate = DateTime.Now;
                            dtFromDate = dtToDate.AddDays(-21);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 13://Last 60 Days
                            dtToDate = DateTime.Now;
                            // This preset and the ones below count back whole calendar months, so
                            // "60 days" spans two months, which can be 59 to 62 days.
                            dtFromDate = dtToDate.AddMonths(-2);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 12://Last 90 Days 
                            dtToDate = DateTime.Now;
                            dtFromDate = dtToDate.AddMonths(-3);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 11://Last 120 Days
                            dtToDate = DateTime.Now;
                            dtFromDate = dtToDate.AddMonths(-4);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 10://Last 150 Days
                            dtToDate = DateTime.Now;
                            dtFromDate = dtToDate.AddMonths(-5);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 9://Last 180 Days
                            dtToDate = DateTime.Now;
                            dtFromDate = dtToDate.AddMonths(-6);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                        case 8://Last 365 Days
                            dtToDate = DateTime.Now;
                            // Twelve months back gives the same date a year ago, cut to the start
                            // of its hour.
                            dtFromDate = dtToDate.AddMonths(-12);
                            dtFromDate = dtFromDate.AddSeconds(-dtFromDate.Second);
                            dtFromDate = dtFromDate.AddMinutes(-dtFromDate.Minute);
                            objcurrent.FromDate = dtFromDate;
                            objcurrent.ToDate = dtToDate;
                            break;
                    }
                }
            }
            catch (Exception exe)
            {
                // A failure, for example a null objcurrent or an unparsable culture date string,
                // is logged and the object is returned with whatever was set before the failure.
                TrackAutoChart("AutoChartService->MyAutoService->SetFromToDate()", exe.ToString());
                CGlobalLogging.Error("Error55", exe.Source + " " + exe.StackTrace + " " + exe.Message);
            }
            return objcurrent;

        }

        /// <summary>
        /// Implements method of class MyAutoService CheckFileName for a given file
        /// </summary>
        /// <param name="FilePath">string, The path where reports needs to be saved</param>
        /// <param name="Value">AutoChartScheduleInfo, instance of AutoChartScheduleInfo</param>
        /// <returns>string</returns>
        private string CheckFileName(string FilePath, AutoChartScheduleInfo Value)
        {
            try
            {
                // i is the numeric suffix tried next; 200 is used below as a value above the
                // loop's limit of 100 to skip the numbered search.
                int i = 1;
                string text1 = string.Empty;
                if (string.IsNullOrEmpty(Value.ImageName))
                {
                    // Without an image name the base is the update type, so a daily schedule tries
                    // DailyAutoChart1.xml, DailyAutoChart2.xml and so on.
                    text1 = Value.UpdateType + "AutoChart";
                }
                else
                {
                    text1 = Value.ImageName;
                    // Only .xml files are checked for clashes, so a .disabled file with the same
                    // base name does not block the name.
                    if (!File.Exists(FilePath + "\\" + text1 + ".xml"))
                    {
                        FilePath = FilePath + "\\" + text1 + ".xml";
                        // The plain name was free, e.g. "Sales.xml", so the numbered search below
                        // is skipped.
                        i = 200;
                    }
                }
                // With "Sales.xml" taken the search tries "Sales1.xml" up to "Sales100.xml"; if
                // all exist FilePath stays the folder path, which SetSerialize then refuses to
                // write.
                while (i <= 100)
                {
                    if (!File.Exists(FilePath + "\\" + text1 + i.ToString() + ".xml"))
                    {
                        FilePath = FilePath + "\\" + text1 + i.ToString() + ".xml";
                        break;
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                CGlobalLogging.Error("Error56", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
            // On an exception the folder path passed in comes back unchanged, and SetSerialize's
            // folder check stops the write.
            return FilePath;
        }

     
        #endregion

        #region Properties

        /// <summary>
        /// Property which holds the value of current file which was last started to read using background worker 
        /// </summary>
        public string StartedFileName = string.Empty;

        /// <summary>
        /// 1 while a background worker goes over the schedules; a worker started meanwhile ends at once
        /// </summary>
        private static int iWorkerRunning = 0;

        #endregion

        #region Service Related Methods For Testing Connection From UI

        /// <summary>
        /// Testing the connections
        /// </summary>
        /// <returns>string, a fixed test text</returns>
        public string TestConnection()
        {
            // The fixed value carries no state and touches no file.
            return "test";
        }

        /// <summary>
        /// Get of Serialize data 
        /// </summary>
        /// <param name="ReportFileName">string, report name or full path of the schedule file</param>
        /// <param name="IsAllowMultiProcess">bool, not used</param>
        /// <returns>AutoFlexData holding the schedule and the data object</returns>
        public AutoFlexData GetDeSerializeFlexData(string ReportFileName, bool IsAllowMultiProcess)
        {
            // On failure the caller gets an AutoFlexData with both properties left as its
            // constructor set them; IsAllowMultiProcess is not read.
            FENROTORSerialize ObjSerialize = new FENROTORSerialize();
            AutoFlexData objData = new AutoFlexData();
            string CommonPath = ReportFileName;
            // Same name rule as the other readers: a short name is expanded to a path in the
            // report folder.
            if (!ReportFileName.Contains(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)))
            {
                CommonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service\\" + ReportFileName + ".xml";
            }
            try
            {
                if (File.Exists(CommonPath) && IsInReportFolder(CommonPath))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(FENROTORSerialize));
                    // This reader opens the file for reading only with FileMode.Open, so it never
                    // creates a file and does not need write access.
                    Stream tx = File.Open(CommonPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    ObjSerialize = (FENROTORSerialize)deserializer.Deserialize(tx);
                    tx.Close();

                    // Both parts come from the one parse, so schedule and data object match in the
                    // returned object.
                    objData.AutoChartSchedule = ObjSerialize.AutoChartSchedule;
                    objData.DataObjectValue = ObjSerialize.DataObjectValue;
                }
            }
            catch (Exception ex)
            {
                CGlobalLogging.Error("Error in GetDeSerializeFlexData ", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
            return objData;
        }

        /// <summary>
        /// Reads a saved schedule file and copies its report settings into an AutoReportBind
        /// </summary>
        /// <param name="ReportFileName">string, report name or full path of the schedule file</param>
        /// <returns>AutoReportBind with the selected report values</returns>
        public AutoReportBind GetDeSerializeSelectedRptValues(string ReportFileName)
        {
            // Unlike the other readers there is no try block, so Deserialize errors reach the
            // caller.
            FENROTORSerialize ObjSerialize = new FENROTORSerialize();
            AutoReportBind obreportData = new AutoReportBind();
            if (!ReportFileName.Contains(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)))
            {
                ReportFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FENROTOR World\\FENROTOR FlexReport Service\\" + ReportFileName + ".xml";
            }
            string CommonPath = ReportFileName;
            // An absent file or a path outside the folder leaves the default wrapper in place for
            // the copies below.
            if (File.Exists(CommonPath) && IsInReportFolder(CommonPath))
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(FENROTORSerialize));
                // File.Exists was checked just above, so OpenOrCreate does not create a file here.
                Stream tx = File.Open(CommonPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                ObjSerialize = (FENROTORSerialize)deserializer.Deserialize(tx);
                tx.Close();
            }

            // If the file is absent, this reads DataObjectValue from a new FENROTORSerialize, and
            // any exception reaches the caller uncaught.
            obreportData.AppGroup = ObjSerialize.DataObjectValue.AppGroup;
            obreportData.AppGroupTitle = ObjSerialize.DataObjectValue.AppGroupTitle;
            obreportData.AppName = ObjSerialize.DataObjectValue.AppName;
            obreportData.AppNameDesc = ObjSerialize.DataObjectValue.AppNameDesc;
            obreportData.AppNameTitle = ObjSerialize.DataObjectValue.AppNameTitle;
            obreportData.ChartClsToCall = ObjSerialize.DataObjectValue.ChartClsToCall;
            obreportData.FeatureNameDescGroup = ObjSerialize.DataObjectValue.FeatureNameDescGroup;
            obreportData.FeatureNameGroup = ObjSerialize.DataObjectValue.FeatureNameGroup;
            obreportData.GroupName = ObjSerialize.DataObjectValue.GroupName;
            obreportData.GroupNameList = ObjSerialize.DataObjectValue.GroupNameList;
            obreportData.HostGroup = ObjSerialize.DataObjectValue.HostGroup;
            obreportData.HostGroupTitle = ObjSerialize.DataObjectValue.HostGroupTitle;
            obreportData.HostName = ObjSerialize.DataObjectValue.HostName;
            obreportData.HostNameTitle = ObjSerialize.DataObjectValue.HostNameTitle;
            obreportData.HourSelectedList = ObjSerialize.DataObjectValue.HourSelectedList;
            obreportData.HoursUsedCmbSelectedString = ObjSerialize.DataObjectValue.HoursUsedCmbSelectedString;
            obreportData.ServerGroup = ObjSerialize.DataObjectValue.ServerGroup;
            obreportData.ServerGroupTitle = ObjSerialize.DataObjectValue.ServerGroupTitle;
            obreportData.ServerName = ObjSerialize.DataObjectValue.ServerName;
            obreportData.ServerNameDesc = ObjSerialize.DataObjectValue.ServerNameDesc;
            obreportData.ServerNameDescGroup = ObjSerialize.DataObjectValue.ServerNameDescGroup;
            obreportData.ServerNameGroup = ObjSerialize.DataObjectValue.ServerNameGroup;
            obreportData.ServerNameTitle = ObjSerialize.DataObjectValue.ServerNameTitle;
            obreportData.StrCmbMultipleInOneText = ObjSerialize.DataObjectValue.StrCmbMultipleInOneText;
            obreportData.StrHourFeatureGroup = ObjSerialize.DataObjectValue.StrHourFeatureGroup;
            obreportData.StrHourFeatures = ObjSerialize.DataObjectValue.StrHourFeatures;
            obreportData.StrHourHostGroup = ObjSerialize.DataObjectValue.StrHourHostGroup;
            obreportData.StrHourHostName = ObjSerialize.DataObjectValue.StrHourHostName;
            obreportData.StrHoursChartTitle = ObjSerialize.DataObjectValue.StrHoursChartTitle;
            obreportData.StrHourServerGroup = ObjSerialize.DataObjectValue.StrHourServerGroup;
            obreportData.StrHourServers = ObjSerialize.DataObjectValue.StrHourServers;
            obreportData.StrHourUserGroup = ObjSerialize.DataObjectValue.StrHourUserGroup;
            obreportData.StrHourUserName = ObjSerialize.DataObjectValue.StrHourUserName;
            obreportData.StrInterval = ObjSerialize.DataObjectValue.StrInterval;
            obreportData.StrPresetValue = ObjSerialize.DataObjectValue.StrPresetValue;
            obreportData.TimeFrame = ObjSerialize.DataObjectValue.TimeFrame;
            obreportData.UserGroup = ObjSerialize.DataObjectValue.UserGroup;
            obreportData.UserGroupTitle = ObjSerialize.DataObjectValue.UserGroupTitle;
            obreportData.UserName = ObjSerialize.DataObjectValue.UserName;
            obreportData.UserNameTitle = ObjSerialize.DataObjectValue.UserNameTitle;
            obreportData.SelectedTabName = ObjSerialize.DataObjectValue.SelectedTabName;
            obreportData.FSFeatureGroupList = ObjSerialize.DataObjectValue.FSFeatureGroupList;
            obreportData.FSServerGroupList = ObjSerialize.DataObjectValue.FSServerGroupList;
            obreportData.MultipleInOne = ObjSerialize.DataObjectValue.MultipleInOne;
            obreportData.ChartType = ObjSerialize.DataObjectValue.ChartType;
            obreportData.MinLine = ObjSerialize.DataObjectValue.MinLine;
            obreportData.MaxLine = ObjSerialize.DataObjectValue.MaxLine;
            obreportData.AvgLine = ObjSerialize.DataObjectValue.AvgLine;
            obreportData.SDeviationLine = ObjSerialize.DataObjectValue.SDeviationLine;
            obreportData.PanelWidth = ObjSerialize.DataObjectValue.PanelWidth;
            obreportData.HoursFeature = ObjSerialize.DataObjectValue.HoursFeature;
            obreportData.HoursServer = ObjSerialize.DataObjectValue.HoursServer;
            obreportData.HoursUser = ObjSerialize.DataObjectValue.HoursUser;
            obreportData.HoursHost = ObjSerialize.DataObjectValue.HoursHost;
            obreportData.HoursFeatureGroup = ObjSerialize.DataObjectValue.HoursFeatureGroup;
            obreportData.HoursServerGroup = ObjSerialize.DataObjectValue.HoursServerGroup;
            obreportData.HoursUserGroup = ObjSerialize.DataObjectValue.HoursUserGroup;
            obreportData.HoursHostGroup = ObjSerialize.DataObjectValue.HoursHostGroup;
            obreportData.IChaartTypeSelected = ObjSerialize.DataObjectValue.IChaartTypeSelected;
            obreportData.BShowDateTime = ObjSerialize.DataObjectValue.BShowDateTime;
            obreportData.BorrowedUsed = ObjSerialize.DataObjectValue.BorrowedUsed;
            obreportData.BDenailsChecked = ObjSerialize.DataObjectValue.BDenailsChecked;
            obreportData.BSuccess = ObjSerialize.DataObjectValue.BSuccess;
            obreportData.BColorOn = ObjSerialize.DataObjectValue.BColorOn;
            obreportData.BHighlightTodayChecked = ObjSerialize.DataObjectValue.BHighlightTodayChecked;
            obreportData.BFirstChartReturn = ObjSerialize.DataObjectValue.BFirstChartReturn;
            obreportData.BOneDayInterval = ObjSerialize.DataObjectValue.BOneDayInterval;
            obreportData.BConcurrentUsage = ObjSerialize.DataObjectValue.BConcurrentUsage;
            obreportData.BFillEffectChecked = ObjSerialize.DataObjectValue.BFillEffectChecked;
            obreportData.BMonthChecked = ObjSerialize.DataObjectValue.BMonthChecked;
            obreportData.BWeekChecked = ObjSerialize.DataObjectValue.BWeekChecked;
            obreportData.BFromToChecked = ObjSerialize.DataObjectValue.BFromToChecked;
            obreportData.BPlaySoundChecked = ObjSerialize.DataObjectValue.BPlaySoundChecked;
            obreportData.BEnableTimeFrameChecked = ObjSerialize.DataObjectValue.BEnableTimeFrameChecked;
            obreportData.BDifferences = ObjSerialize.DataObjectValue.BDifferences;
            obreportData.BHideMaxLicChecked = ObjSerialize.DataObjectValue.BHideMaxLicChecked;
            obreportData.CHoursFeatures = ObjSerialize.DataObjectValue.CHoursFeatures;
            obreportData.CHoursServers = ObjSerialize.DataObjectValue.CHoursServers;
            obreportData.CHoursUser = ObjSerialize.DataObjectValue.CHoursUser;
            obreportData.CHoursHost = ObjSerialize.DataObjectValue.CHoursHost;
            obreportData.CHoursFeatureGroup = ObjSerialize.DataObjectValue.CHoursFeatureGroup;
            obreportData.CHoursServerGroup = ObjSerialize.DataObjectValue.CHoursServerGroup;
            obreportData.CHoursUserGroup = ObjSerialize.DataObjectValue.CHoursUserGroup;
            obreportData.CHoursHostGroup = ObjSerialize.DataObjectValue.CHoursHostGroup;
            obreportData.CHoursFeaturesDec = ObjSerialize.DataObjectValue.CHoursFeaturesDec;
            obreportData.CHoursServersDec = ObjSerialize.DataObjectValue.CHoursServersDec;
            obreportData.CHoursUserDec = ObjSerialize.DataObjectValue.CHoursUserDec;
            obreportData.CHoursHostDec = ObjSerialize.DataObjectValue.CHoursHostDec;
            obreportData.WeekDays = ObjSerialize.DataObjectValue.WeekDays;
            obreportData.AvgGrouping = ObjSerialize.DataObjectValue.AvgGrouping;
            obreportData.ToolsSettings = ObjSerialize.DataObjectValue.ToolsSettings;
            // The dates are passed as text in yyyyMMdd form, so the time of day is dropped, e.g. a
            // FromDate at 14:00 keeps only its date.
            obreportData.StrFromDate = ObjSerialize.DataObjectValue.FromDate.ToString("yyyyMMdd");
            obreportData.StrToDate = ObjSerialize.DataObjectValue.ToDate.ToString("yyyyMMdd");
            obreportData.BMultipleChart = ObjSerialize.DataObjectValue.BMultipleChart;

            // The returned object is a flat copy of the data object's fields; the schedule part of
            // the file is not included.
            return obreportData;
        }

        /// <summary>
        /// This Method is called to run for the specific schedule
        /// </summary>
        /// <param name="ObjData">DataObject, report settings of the schedule</param>
        /// <param name="objScedule">AutoChartScheduleInfo, the schedule to run</param>
        public void CreateAutoChart(DataObject ObjData, AutoChartScheduleInfo objScedule)
        {
            // Runs one schedule immediately with the same steps the loop takes when a schedule is
            // due, but without the time check and without UpdateTime, so the stored next run stays
            // as it was.
            CallChartCls objchartCalss = new CallChartCls();
            // The date range is set from the current clock before the call, as in the loop;
            // nothing is written back to any file.
            ObjData = SetFromToDate(ObjData);
            objchartCalss.ChartServicecls(ObjData, objScedule);
        }

        #endregion

    }
