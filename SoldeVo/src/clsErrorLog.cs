/*
 * Appends timestamped error lines to a per-day text file in a LogFiles folder under the
 * application base directory, and separately returns a DataTable with duplicate rows removed.
 */
using System;
using System.Data;
using System.IO;

public class clsErrorLog
{
    public static void ErrorLog(string strErrMsg)
    {
        string strWriteLine = String.Empty;
        string strFileName = String.Empty;
        string strPathName = String.Empty;
        string strFilePath = String.Empty;
        string strYear = String.Empty;
        string strMonth = String.Empty;
        string strDay = String.Empty;
        // Any failure while creating the folder or writing the file is swallowed, so logging never
        // throws back to the caller.
        try
        {
            strWriteLine = DateTime.Now.ToString() + " ==> ";
            strPathName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogFiles");
            strFileName = strPathName + @"\FENROTORFlexReportClientDLLLog";
            DirectoryInfo objDir = new DirectoryInfo(strPathName);
            //如果文件夹不存在，则创建一个文件夹存放 
            if (!objDir.Exists) objDir.Create();
            strYear = DateTime.Now.Year.ToString();
            strMonth = DateTime.Now.Month.ToString();
            strDay = DateTime.Now.Day.ToString();
            // Parts are not zero-padded, so month 3 and day 5 give "-3-5" rather than "-03-05".
            strFilePath = strYear + "-" + strMonth + "-" + strDay;
            // The true argument appends to that day's file, creating it if absent.
            StreamWriter objWriter = new StreamWriter(strFileName + "_" + strFilePath + ".txt", true);
            objWriter.WriteLine(strWriteLine + strErrMsg);
            objWriter.Flush();
            objWriter.Close();
        }
        catch { }
    }
    /// <summary> 
    /// 剔除重复
    /// </summary> 
    public static DataTable RemoveDuplicate(DataTable NewTable)
    {
        //创建表结构 与原表相同
        //判断如果有删除的行，需要提交 更改，以免出现错误
        NewTable = NewTable.DefaultView.ToTable(true);
        // ToTable(true) keeps one copy of rows equal across all columns; AcceptChanges then marks
        // the new rows unchanged.
        NewTable.AcceptChanges();
        return NewTable;
    }
}
