/*
 * Static flags and a 1001-slot table array, indices 0 to 1000, shared process-wide without
 * locking.
 */
using System.Windows.Forms;
using System.Data;
using System.Collections.Concurrent;

namespace SoldeVo
{
    public class Global
    {
        public Global() { }
        
        public static bool bAutoChart = false;

        public static DataTable[] dtExportData = new DataTable[1001];

        public static bool bWeekPerDayChart = false;
    }
}
