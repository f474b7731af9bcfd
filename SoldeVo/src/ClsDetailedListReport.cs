/*
 * Builds a scheduled "detailed list" report as an Excel workbook and, if the schedule asks for it,
 * mails it. CreateDetailedListReport packs the report filters into a service request and fetches a
 * DataSet. It tidies the first table's column names and turns its Cal_DT period codes into
 * readable text with ConvertFrom112Dt. It then writes the table to one EPPlus worksheet at a path
 * taken from the schedule. Any exception is caught and logged to both the service tracker and the
 * global log, so callers never see it.
 */
using SoldeVo.localhost;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace SoldeVo
{
    public class ClsDetailedListReport
    {
        /// <summary>
        /// Every value needed for the filters, the file path and the mail comes from the two
        /// arguments; nothing is kept on the instance between calls.
        /// </summary>
        public void CreateDetailedListReport(DataObject DataObject, AutoChartScheduleInfo objSchedule)
        {
            try
            {
                String ReportGroupType = DataObject.ReportGroupType;
                String ReportOption = DataObject.ReportOption;
                String ReportInterval = DataObject.ReportInterval;
                String FromDate = DataObject.FromDate.ToString("yyyyMMdd HHmmss");
                String ToDate = DataObject.ToDate.ToString("yyyyMMdd HHmmss");
                // The service gets the range as one string, two "yyyyMMdd HHmmss" stamps joined by
                // a hyphen.
                String FromDateToDate = FromDate + '-' + ToDate;
                String TimeFrame = DataObject.TimeFrame;
                String WeekDays = DataObject.WeekDays;

                String appNameDesc = DataObject.AppNameDesc;
                String serverNameDesc = DataObject.ServerNameDesc;
                bool MultiplyByTime = DataObject.MultiplyByTime;
                bool DuplicateUsage = DataObject.DuplicateUsage;

                DataSet dataSet = new DataSet();
                MyServiceClient myServiceObject = new MyServiceClient();
                DataContractFlex dataContractObj = new DataContractFlex()
                {                    
                    AppName = DataObject.AppName,
                    ServerName = DataObject.ServerName,
                    UserName = DataObject.UserName,
                    HostName = DataObject.HostName,
                    AppGroup = DataObject.AppGroup,
                    ServerGroup = DataObject.ServerGroup,
                    UserGroup = DataObject.UserGroup,
                    HostGroup = DataObject.HostGroup
                };
                // The DataContractFlex carries the name and group filters, and the scalar options
                // go as separate arguments.
                dataSet = myServiceObject.GetDataForDetailedListReport(ReportGroupType, ReportOption, ReportInterval, FromDateToDate, TimeFrame, WeekDays,
                                                                        MultiplyByTime, DuplicateUsage, dataContractObj);

                // All the post-processing of the table is skipped when the service returns no
                // table or no rows.
                if ((dataSet != null) && (dataSet.Tables.Count != 0) && (dataSet.Tables[0].Rows.Count > 0))
                {
                    for (int i = 0; i < dataSet.Tables[0].Columns.Count; i++)
                    {
                        string ColumnName = dataSet.Tables[0].Columns[i].ColumnName;
                        // Apostrophes are stripped from every column name before the names become
                        // header cells.
                        ColumnName = ColumnName.Replace("'", "");
                        dataSet.Tables[0].Columns[i].ColumnName = ColumnName;
                    }
                    String tmpstr = String.Empty;
                    DateTime current = DateTime.Now;
                    string strCurrentDateTime = current.ToString();




                    // Each row's Cal_DT text is replaced by its converted form, while tmpstr keeps
                    // the raw code of the last row for the rename below.
                    foreach (DataRow dr in dataSet.Tables[0].Rows)
                    {
                        tmpstr = dr.Field<String>("Cal_DT");
                        dr.SetField("Cal_DT", ConvertFrom112Dt(tmpstr));
                    }
                    

                    current = DateTime.Now;
                    string strEndDateTime = current.ToString();

                    // The column is renamed from the length of the last raw code alone: 6 gives
                    // "Month", 8 gives "Date" and 4 gives "Year". Any other length keeps the name
                    // Cal_DT.
                    if (tmpstr.Length.Equals(6))
                    {
                        dataSet.Tables[0].Columns["Cal_DT"].ColumnName = "Month";
                    }
                    else if (tmpstr.Length.Equals(8))
                    {
                        dataSet.Tables[0].Columns["Cal_DT"].ColumnName = "Date";
                    }
                    else if (tmpstr.Length.Equals(4))
                    {
                        dataSet.Tables[0].Columns["Cal_DT"].ColumnName = "Year";
                    }
                }




                String Path = String.Empty;


                // A fixed name makes every run write the same file. Otherwise a "_yyyyMMdd HHmmss"
                // suffix gives each run its own file.
                if (objSchedule.FixedFileName)
                {
                    Path = System.IO.Path.Combine(objSchedule.ImageSavePath, objSchedule.ImageName + ".xlsx");
                }
                else
                {

                    Path = System.IO.Path.Combine(objSchedule.ImageSavePath, objSchedule.ImageName + "_" + DateTime.Now.ToString("yyyyMMdd HHmmss") + ".xlsx");
                }
                FileInfo excelFile = new FileInfo(Path);

                // An existing file is deleted and the FileInfo is created again, so ExcelPackage
                // opens an empty workbook instead of loading the old one.
                if (excelFile.Exists)
                {
                    excelFile.Delete();
                    excelFile = new FileInfo(Path);
                }

                using (ExcelPackage package = new ExcelPackage(excelFile))
                {
                    // add a new worksheet to the empty workbook
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Detailed List Report");


                    // Excel cells are 1-based, so the loops run from 1 up to this bound and read
                    // column i - 1 of the table.
                    int ColumnCount = dataSet.Tables[0].Columns.Count + 1;
                    //First add the headers
                    for (int i = 1; i < ColumnCount; i++)
                    {
                        worksheet.Cells[1, i].Value = dataSet.Tables[0].Columns[i - 1].ColumnName;
                    }

                    //Style the header row
                    using (ExcelRange objRange = worksheet.Cells[1, 1, 1, ColumnCount])
                    {
                        objRange.Style.Font.Bold = true;
                        objRange.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        objRange.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Blue);
                        objRange.Style.Font.Color.SetColor(System.Drawing.Color.White);
                    }

                    //Add values
                    int tot = dataSet.Tables[0].Rows.Count + 1;
                    for (int i = 1; i < tot; i++)
                    {
                        for (int j = 1; j < ColumnCount; j++)
                        {
                            // Row i of the sheet holds table row i - 1, and row 1 holds the
                            // headers. Every value is written as a string, so numbers and dates
                            // become text cells.
                            worksheet.Cells[i + 1, j].Value = Convert.ToString(dataSet.Tables[0].Rows[i - 1][j - 1]);
                        }
                    }

                    // Column widths are fitted only after all the cells are filled, so both
                    // headers and data count toward the width.
                    worksheet.Cells.AutoFitColumns();
                    worksheet.View.PageLayoutView = false;

                    // The codes in the header text set size 24, underline and an Arial bold font.
                    // The text then names the group type, the option and the interval.
                    worksheet.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" " + DataObject.ReportGroupType + " - " + DataObject.ReportOption + " - " + DataObject.ReportInterval;

                    // set some document properties
                    package.Workbook.Properties.Title = "SampleExcelFileCreation";
                    package.Workbook.Properties.Author = "Report Author";
                    package.Workbook.Properties.Comments = "This sample demonstrates how to create an Excel 2007 workbook using EPPlus";

                    // set some extended property values
                    package.Workbook.Properties.Company = "Sample Company Ltd.,";

                    // set some custom property values
                    package.Workbook.Properties.SetCustomPropertyValue("Checked by", "Report Author");
                    package.Workbook.Properties.SetCustomPropertyValue("AssemblyName", "EPPlus");

                    // save our new workbook and we are done!
                    package.Save();
                }

                // The thread waits half a second after saving before the file is handed to the
                // mailer.
                System.Threading.Thread.Sleep(500);

                //------------------------------------------------- For Send Email
                if (objSchedule.SendMail)
                {
                    CommonMethosService objService = new CommonMethosService();
                    // The saved workbook path is passed to the mailer together with the schedule's
                    // recipients, subject and body.
                    objService.sendMailmessage(objSchedule.SendMailTo, objSchedule.MailSubject, objSchedule.MailContent, Path);
                }

            }
            catch (Exception ex)
            {
                // The exception is logged to the service tracker with its message, source, stack
                // trace and full text, and to the global log.
                new CommonMethosService().TrackAutoChart("SoldeVo->ClsDetailedListReport->CreateDetailedListReport()", ex.Message.ToString() + "-->" + ex.Source.ToString() + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + ex.ToString(), "0");
                CGlobalLogging.Error("ClsDetailedListReport", ex.Source + " " + ex.StackTrace + " " + ex.Message);
            }
        }
        /// <summary>
        /// Turns a whole number of minutes into "hours:minutes" with integer division and
        /// remainder. For example, "135" gives 2 and 15, so the result is "2:15". The minutes are
        /// not zero-padded, so "65" gives "1:5". Text that is not an integer makes Convert.ToInt32
        /// throw.
        /// </summary>
        public string ConvertMinsToHrs(string str)
        {
            int intMin = Convert.ToInt32(str);
            int hour = intMin / 60;
            int rMin = intMin % 60;
            String time = hour.ToString() + ":" + rMin.ToString();
            return time;
        }
        /// <summary>
        /// Reads the first four characters as a year and the next two as a month. An 8-character
        /// code becomes a DateTime shown as a culture-dependent short date. A 6-character code
        /// becomes the year followed by a month abbreviation, so a month part "03" appends "Mar".
        /// Codes of any other length, such as a 4-character year, come back unchanged.
        /// </summary>
        public string ConvertFrom112Dt(string str)
        {
            DateTime dt;
            dt = new DateTime();
            if (str.Count() == 8)
            {
                dt = new DateTime(Convert.ToInt32(str.Substring(0, 4)), Convert.ToInt32(str.Substring(4, 2)), Convert.ToInt32(str.Substring(6, 2)));
                return dt.ToShortDateString();
            }
            else if (str.Count() == 6)
            {
                // Index 0 is an empty string, so the month numbers 1 to 12 map straight to their
                // abbreviations.
                string[] months = { "", "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
                int mon = Convert.ToInt32(str.Substring(4, 2));

                return Convert.ToInt32(str.Substring(0, 4)).ToString() + months[mon];
            }
            else
            {
                return str;
            }
        }
    }
}
