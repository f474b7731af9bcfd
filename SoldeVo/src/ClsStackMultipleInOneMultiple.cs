/*
 * Builds chart controls from a DataObject. Construction sets the chart library's license key. The
 * entry method either records this class's name on the DataObject and returns a placeholder array,
 * when the global auto-chart flag is on, or hands off to the two-argument overload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using System.Data.OleDb;



using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GraphicsCore;

using log4net;


namespace SoldeVo
{
    public partial class ClsStackMultipleInOneMultiple
    {
        public Random rand;
        private Legend legend;
        private ArrayList ItemList = new ArrayList();
        private ArrayList ItemDescList = new ArrayList();
        private List<Color> objColor = new List<Color>();
        private string ItemName = string.Empty;
        private string appDescName = string.Empty;
        private string serverDescName = string.Empty;

        private string TitlePart1 = string.Empty;
        private string TitlePart2 = string.Empty;
        private string TitlePart3 = string.Empty;

        public ClsStackMultipleInOneMultiple()
        {
            // The license key goes on a static property, so each new instance assigns it again
            // before any chart is built.
            Xceed.Chart.Licenser.LicenseKey = "YOUR-XCEED-CHART-LICENSE-KEY";
        }

        public Xceed.Chart.ChartControl[] StackMultipleInOneMultipleChart(DataObject DataObject)
        {
            // With the flag on, no chart is drawn here. The class name is stored on the DataObject
            // instead, and the returned array has one element that is still null.
            if (Global.bAutoChart)
            {
                DataObject.ChartClsToCall = "ClsStackMultipleInOneMultiple";
                Xceed.Chart.ChartControl[] chartControl = new Xceed.Chart.ChartControl[1];
                return chartControl;
            }
            // Otherwise the two-argument overload does the work, with null as its second argument.
            return StackMultipleInOneMultipleChart(DataObject, null);
        }
    }
}
