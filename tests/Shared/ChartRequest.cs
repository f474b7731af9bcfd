/*
 * Builds a chart request as a client would send it: every string member of DataObject is blanked
 * by reflection, fixed values select the CAD_DESIGN and SIM_SOLVER sample data over a fixed range,
 * and a choices string then overrides members by name.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using SoldeVo;

namespace Tests
{
    /// <summary>Chart requests on the Chart Service stand-in's sample data, for the chart tests of the library and the service.</summary>
    public static class ChartRequest
    {
        /// <summary>A client's request: every text member set ("" where unused), then the chart's own choices.</summary>
        public static DataObject For(string chartClass, string choices)
        {
            DataObject request = new DataObject();
            // Only string-typed properties are blanked here; members of other types keep their
            // defaults unless a line below sets them.
            foreach (PropertyInfo member in typeof(DataObject).GetProperties().Where(p => p.PropertyType == typeof(string)))
                member.SetValue(request, "");
            request.ChartClsToCall = chartClass;
            request.SelectedTabName = "FeatureServer";
            request.AppName = request.AppNameDesc = "CAD_DESIGN";
            request.ServerName = request.ServerNameDesc = "LICSRV02";
            request.AppNameList = new ArrayList { "CAD_DESIGN", "SIM_SOLVER" };
            request.AppNameDescList = new ArrayList { "CAD_DESIGN", "SIM_SOLVER" };
            request.FromDate = new DateTime(2026, 12, 7);
            request.ToDate = new DateTime(2026, 12, 10);
            request.TimeFrame = "00:00-23:59";
            request.StrInterval = "60";
            request.WeekDays = "1,2,3,4,5,6,7";
            request.ChartType = "FromTo";
            request.BFromToChecked = true;
            request.StrChartType = "Line";
            // Choices are semicolon-separated Name=value pairs, e.g. "GroupName=Servers -
            // Features"; an ArrayList member takes the value split at commas, and any other member
            // takes the value converted to its type.
            foreach (string choice in choices.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                PropertyInfo member = typeof(DataObject).GetProperty(choice.Split('=')[0]);
                string value = choice.Split('=')[1];
                member.SetValue(request, member.PropertyType == typeof(ArrayList) ? new ArrayList(value.Split(',')) : Convert.ChangeType(value, member.PropertyType));
            }
            return request;
        }
    }
}
