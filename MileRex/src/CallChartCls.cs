/*
 * Picks a chart or report class from a name stored on the data object and runs it against that
 * object and its schedule. A fresh instance is made for each call, so no chart object carries over
 * between calls. The global auto-chart flag is set before dispatch. Any exception a chart class
 * throws is caught here and passed to MyAutoService.TrackAutoChart instead of reaching the caller.
 */
using System;

using SoldeVo;
using System.Threading;

public class CallChartCls
{
    public static Mutex mut = new Mutex();
	public CallChartCls()
	{}

    /// <summary>
    /// Dispatches on objcurrent.ChartClsToCall. A null or empty name does nothing and does not even
    /// set the flag. A name that matches no case does nothing beyond setting the flag.
    /// </summary>
    public void ChartServicecls(DataObject objcurrent, AutoChartScheduleInfo objSchedule)
    {
        try
        {
            if (!string.IsNullOrEmpty(objcurrent.ChartClsToCall))
            {
                // Set to true before the chart runs and not reset in this method, so it stays true
                // after the chart finishes or fails.
                Global.bAutoChart = true;
                // Matching is exact and case-sensitive: "ClsContinuous" matches but
                // "clsContinuous" does not, and the unique-user cases must be given with a
                // lowercase "cls" exactly as written.
                switch (objcurrent.ChartClsToCall)
                {
                    case "ClsContinuous":
                        // Each case builds its class with the parameterless constructor and calls
                        // a single method, passing the data object and schedule through unchanged.
                        ClsContinuous objCont = new ClsContinuous();
                        objCont.ContinuousChart(objcurrent, objSchedule);
                        break;
                    case "ClsContinuousMultiInOneAndMultiple":
                        ClsContinuousMultiInOneAndMultiple objContInOne = new ClsContinuousMultiInOneAndMultiple();
                        objContInOne.ContinuousMultiInOneAndMultipleChart(objcurrent, objSchedule);
                        break;
                    case "ClsContinuousMultiple":
                        ClsContinuousMultiple objContMult = new ClsContinuousMultiple();
                        objContMult.MultipleContinuousChart(objcurrent, objSchedule);
                        break;
                    case "ClsContinuousMultipleInOne":
                        ClsContinuousMultipleInOne objContMultInOne = new ClsContinuousMultipleInOne();
                        objContMultInOne.ContinuousMultipleInOneChart(objcurrent, objSchedule);
                        break;
                    case "ClsHistogramChart":
                        ClsHistogramChart objHistogram = new ClsHistogramChart();
                        objHistogram.HistogramChart(objcurrent, objSchedule);
                        break;
                    case "ClsHistogramMultiChart":
                        ClsHistogramMultiChart objHistogramMulti = new ClsHistogramMultiChart();
                        objHistogramMulti.HistogramMultiChart(objcurrent, objSchedule);
                        break;
                    case "ClsHourChartMultipleInOneAndMultiple":
                        ClsHourChartMultipleInOneAndMultiple objHourChartInOneAndMult = new ClsHourChartMultipleInOneAndMultiple();
                        objHourChartInOneAndMult.HourChartMulipleInOneAndMultiple(objcurrent, objSchedule);
                        break;
                    case "ClsHoursChart":
                        ClsHoursChart objHours = new ClsHoursChart();
                        objHours.HoursChart(objcurrent, objSchedule);
                        break;
                    // This name runs the same class and method as
                    // "ClsHourChartMultipleInOneAndMultiple", so the two names give the same
                    // result.
                    case "ClsMultipleHoursChart":
                        ClsHourChartMultipleInOneAndMultiple objMultipleHours = new ClsHourChartMultipleInOneAndMultiple();
                        objMultipleHours.HourChartMulipleInOneAndMultiple(objcurrent, objSchedule);
                        break;
                    // Both "ClsMinMaxAvgChart" and "ClsMinMaxAvgMultiple" build
                    // ClsMinMaxAvgMultiple and call MinMaxAvgMultiple.
                    case "ClsMinMaxAvgChart":
                        ClsMinMaxAvgMultiple objMinMaxAvg = new ClsMinMaxAvgMultiple();
                        objMinMaxAvg.MinMaxAvgMultiple(objcurrent, objSchedule);
                        break;
                    case "ClsMinMaxAvgMultiple":
                        ClsMinMaxAvgMultiple objMinMaxAvgmult = new ClsMinMaxAvgMultiple();
                        objMinMaxAvgmult.MinMaxAvgMultiple(objcurrent, objSchedule);
                        break;
                    // Shares its target with "ClsStackMultipleOneMoreInterval" below, as
                    // "ClsPerDayMultiple" does with "ClsStackMultipleInOneMultipleMoreInterval".
                    case "ClsPerDay":
                        ClsStackMultipleOneMoreInterval objPerDay = new ClsStackMultipleOneMoreInterval();
                        objPerDay.StackMultipleOneChart(objcurrent, objSchedule);
                        break;
                    case "ClsPerDayMultiple":
                        ClsStackMultipleInOneMultipleIntervalMore objPerDayMult = new ClsStackMultipleInOneMultipleIntervalMore();
                        objPerDayMult.StackMultipleInOneMultipleChart(objcurrent, objSchedule);
                        break;
                    case "ClsStackMultipleInOneMultiple":
                        ClsStackMultipleInOneMultiple objStackMultInOneMult = new ClsStackMultipleInOneMultiple();
                        objStackMultInOneMult.StackMultipleInOneMultipleChart(objcurrent, objSchedule);
                        break;
                    case "ClsStackMultipleOne":
                        ClsStackMultipleOne objStackMultOne = new ClsStackMultipleOne();
                        objStackMultOne.StackMultipleOneChart(objcurrent, objSchedule);
                        break;
                    case "ClsUniqueUserChart":
                        ClsUniqueUserChart objUniqUser = new ClsUniqueUserChart();
                        objUniqUser.UniqueUserChart(objcurrent, objSchedule);
                        break;
                    case "clsUniqueUserMultiple":
                        clsUniqueUserMultiple objUniqUserMult = new clsUniqueUserMultiple();
                        objUniqUserMult.MultipleUniqueUserChart(objcurrent, objSchedule);
                        break;
                    case "clsUniqueUserMultipleInOne":
                        clsUniqueUserMultipleInOne objUniqUserMultInOne = new clsUniqueUserMultipleInOne();
                        objUniqUserMultInOne.UniqueUserMultipleInOneChart(objcurrent, objSchedule);
                        break;
                    // The unique-user class here is run through its
                    // ContinuousMultiInOneAndMultipleChart method.
                    case "clsUniqueUserMultipleInOneAndMultiple":
                        clsUniqueUserMultipleInOneAndMultiple objUniqUserMultInOneAndMult = new clsUniqueUserMultipleInOneAndMultiple();
                        objUniqUserMultInOneAndMult.ContinuousMultiInOneAndMultipleChart(objcurrent, objSchedule);
                        break;
                    case "ClsDetailedListReport":
                        ClsDetailedListReport objDetailedList = new ClsDetailedListReport();
                        objDetailedList.CreateDetailedListReport(objcurrent, objSchedule);
                        break;
                    case "ClsStackMultipleOneMoreInterval":
                        ClsStackMultipleOneMoreInterval objStackMultOneInterval = new ClsStackMultipleOneMoreInterval();
                        objStackMultOneInterval.StackMultipleOneChart(objcurrent, objSchedule);
                        break;
                    // The case name ends in "MoreInterval" while the class it builds ends in
                    // "IntervalMore"; the stored string must match the case label as written.
                    case "ClsStackMultipleInOneMultipleMoreInterval":
                        ClsStackMultipleInOneMultipleIntervalMore objStackMultInOneMultInterval = new ClsStackMultipleInOneMultipleIntervalMore();
                        objStackMultInOneMultInterval.StackMultipleInOneMultipleChart(objcurrent, objSchedule);
                        break;
                }
            }
        }
        catch(Exception ex)
        {
            MyAutoService objMyAutoService = new MyAutoService();
            // A new MyAutoService is made just to record the failure. The entry names this method
            // and the requested class, so a failure can be traced to one chart type. ex.ToString()
            // keeps the exception type, message and stack trace.
            objMyAutoService.TrackAutoChart("AutoChartService: CallChartCls: ChartServicecls(): " + objcurrent.ChartClsToCall + " ", ex.ToString());
        }
    }
}
