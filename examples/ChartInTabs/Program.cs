// The caller's part of an interactive chart: a window with a tab control, one request on the Chart Service's
// sample data, one call of a chart class, which adds a tab per item and draws its chart there.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoldeVo;
using DataObject = SoldeVo.DataObject;
using TabControl = DevComponents.DotNetBar.TabControl;

namespace ChartInTabs
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form window = new Form { Text = "FlexReport - Continuous Multiple", Width = 1100, Height = 650 };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.CreateTab("Chart");
            window.Controls.Add(tabs);

            // Text members the form leaves unused are "", not null.
            DataObject request = new DataObject();
            foreach (PropertyInfo member in typeof(DataObject).GetProperties().Where(p => p.PropertyType == typeof(string)))
                member.SetValue(request, "");
            request.SelectedTabName = "FeatureServer";
            request.GroupName = "Servers - Features";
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
            request.tabControl = tabs;
            request.ObjSender = window;

            new ClsContinuousMultiple().MultipleContinuousChart(request);
            Application.Run(window);
        }
    }
}
