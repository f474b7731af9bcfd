// Stand-in for the FlexReport Chart Service ("FENROTOR FlexReport Chart Service.exe"): the operations. Each call
// reads the usage log the config names (one row per sample of a checked-out licence, as the Sampling Service writes
// UserDetailedLogTemp), keeps the rows the caller's DataContractFlex selects and sums them into the tables and
// columns the chart classes of SoldeVo read. dtDateTime is a DateTime column, as the charts' casts expect.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using SoldeVo.localhost;

namespace ChartService
{
    public class MyService : IMyService
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private class LogRow
        {
            public string ServerName, UserName, UserHost, AppName;
            public DateTime DateField;
            public int LingerValue, Licenses;
        }

        // One interval slot holding selected rows: the licences in use (and lingering) at each sample time of the
        // log in the slot, 0 where none of the selected rows was out, and the number of distinct users.
        private class Slot
        {
            public DateTime Start;
            public List<int> Used, Lingering;
            public int Users;
        }

        #region Configurator operations

        // The licence check. The stand-in holds no licence, so it always refuses: not registered, no company, no
        // demo date.
        public ClassCrypt GetClassCrypt()
        {
            return new ClassCrypt { bRegistered = false, sLicensedCompany = string.Empty, ErrorMsg = string.Empty };
        }

        // Whether the usage log has outgrown the size the config allows; Result tells its size.
        public bool CheckAccessDBSize(ref string Result)
        {
            long size = new FileInfo(DataPath("UsageLogFile")).Length;
            long limit = long.Parse(ConfigurationManager.AppSettings["MaxDataFileBytes"]);
            Result = DataPath("UsageLogFile") + ": " + size + " of " + limit + " bytes";
            return size > limit;
        }

        // The stand-in samples nothing, so no sampling is ever in progress.
        public bool CheckSamplingProgress()
        {
            return false;
        }

        public string testcontract()
        {
            return "FlexReport Chart Service stand-in: " + ReadLog().Count + " usage rows in " + DataPath("UsageLogFile");
        }

        #endregion

        #region Chart operations

        public DataSet GetDataForContinuousChart(DataContractFlex obj)
        {
            return Continuous("GetDataForContinuousChart", obj);
        }

        public DataSet GetDataForContinuousChart_Aggregation(DataContractFlex obj)
        {
            return Continuous("GetDataForContinuousChart_Aggregation", obj);
        }

        // T0 dtDateTime, MinLic, AvgLic, StDLic, UsedLic (the most), IssuedLic over the sample times of each slot;
        // T1 dtDateTime, MaxLic (issued), row for row with T0.
        public DataSet GetDataForMinMaxAvgChart(DataContractFlex obj)
        {
            List<LogRow> selected;
            List<Slot> slots = Slots(obj, out selected);
            int issued = Issued(selected);
            DataTable usage = Table("Table", Date("dtDateTime"), Int("MinLic"), Real("AvgLic"), Real("StDLic"), Int("UsedLic"), Int("IssuedLic"));
            foreach (Slot slot in slots)
            {
                double avg = slot.Used.Average();
                double stD = Math.Sqrt(slot.Used.Average(u => (u - avg) * (u - avg)));
                usage.Rows.Add(slot.Start, slot.Used.Min(), Math.Round(avg, 2), Math.Round(stD, 2), slot.Used.Max(), issued);
            }
            return Reply("GetDataForMinMaxAvgChart", usage, IssuedTable(slots, issued));
        }

        // T0 dtDateTime, UsedLic and LicNo (both the most licences in use in the slot), MaxLic (issued).
        public DataSet GetDataForHistogramChart(DataContractFlex obj)
        {
            List<LogRow> selected;
            List<Slot> slots = Slots(obj, out selected);
            int issued = Issued(selected);
            DataTable usage = Table("Table", Date("dtDateTime"), Int("UsedLic"), Int("LicNo"), Int("MaxLic"));
            foreach (Slot slot in slots)
            {
                usage.Rows.Add(slot.Start, slot.Used.Max(), slot.Used.Max(), issued);
            }
            return Reply("GetDataForHistogramChart", usage);
        }

        public DataSet GetDataForHoursChart(DataContractFlex obj)
        {
            return Hours(obj, true);
        }

        public DataSet GetDataForHoursChart_AvoidConcurrentUsage(DataContractFlex obj)
        {
            return Hours(obj, false);
        }

        // T0 dtDateTime, UniqueUser (distinct users of the slot).
        public DataSet GetDataForUniqueUserChart(DataContractFlex obj)
        {
            List<LogRow> selected;
            DataTable usage = Table("Table", Date("dtDateTime"), Int("UniqueUser"));
            foreach (Slot slot in Slots(obj, out selected))
            {
                usage.Rows.Add(slot.Start, slot.Users);
            }
            return Reply("GetDataForUniqueUserChart", usage);
        }

        // T0 Cal_DT (yyyyMMdd, yyyyMM or yyyy as strInterval names a day, month or year), the log column strGrpName
        // names (Hosts: UserHost, Users: UserName, Servers: ServerName, otherwise AppName), UsedLic (the most
        // licences in use at one sample time) and HoursUsed (licence hours with bMultiplyByTime, otherwise hours in
        // use). strDtFromTo is "yyyyMMdd HHmmss-yyyyMMdd HHmmss" and strTimeFrame "start-end".
        public DataSet GetDataForDetailedListReport(string strGrpName, string strOption, string strInterval, string strDtFromTo, string strTimeFrame, string strWeekDys, bool bMultiplyByTime, bool bDuplicateUsage, DataContractFlex objcont)
        {
            string[] range = strDtFromTo.Split('-');
            string[] frame = (strTimeFrame ?? string.Empty).Split('-');
            objcont.MinDate = DateTime.ParseExact(range[0], "yyyyMMdd HHmmss", CultureInfo.InvariantCulture);
            objcont.MaxDate = DateTime.ParseExact(range[1], "yyyyMMdd HHmmss", CultureInfo.InvariantCulture);
            objcont.StartTimeFrame = frame[0];
            objcont.EndTimeFrame = frame.Length > 1 ? frame[1] : null;
            objcont.WeekDays = strWeekDys;
            string interval = (strInterval ?? string.Empty).ToLower();
            string format = interval.Contains("year") ? "yyyy" : interval.Contains("month") ? "yyyyMM" : "yyyyMMdd";
            string group = strGrpName ?? string.Empty;
            string column = group.Contains("Host") ? "UserHost" : group.Contains("User") ? "UserName" : group.Contains("Server") ? "ServerName" : "AppName";
            Func<LogRow, IEnumerable<string>> key = Key(column, null);

            List<LogRow> window;
            DataTable list = Table("Table", Text("Cal_DT"), Text(column), Int("UsedLic"), Real("HoursUsed"));
            foreach (var g in Select(objcont, out window).GroupBy(r => new { Cal = r.DateField.ToString(format), Name = key(r).First() }).OrderBy(g => g.Key.Cal).ThenBy(g => g.Key.Name))
            {
                int hours = bMultiplyByTime ? g.Sum(r => r.Licenses) : g.Select(r => r.DateField).Distinct().Count();
                list.Rows.Add(g.Key.Cal, g.Key.Name, g.GroupBy(r => r.DateField).Max(s => s.Sum(r => r.Licenses)), Math.Round(hours * SampleHours(), 2));
            }
            return Reply("GetDataForDetailedListReport", list);
        }

        // Issued licences of the applications strAppName lists, or (bCheck) of the members of the application groups
        // it lists.
        public long GetMaxLicForDetailedTable(string strAppName, bool bCheck)
        {
            HashSet<string> apps = bCheck ? ByGroup(ReadCsv("GroupsFile").ToList(), "AppGroup", strAppName) : ByName(strAppName);
            return IssuedWhere(f => apps != null && apps.Contains(f[1]));
        }

        public long GetAppGroupMaxLic(string strAppName)
        {
            return GetMaxLicForDetailedTable(strAppName, true);
        }

        // Issued licences of the servers in the server groups strServName lists.
        public long GetServGroupMaxLic(string strServName)
        {
            HashSet<string> servers = ByGroup(ReadCsv("GroupsFile").ToList(), "ServerGroup", strServName);
            return IssuedWhere(f => servers != null && servers.Contains(f[0]));
        }

        #endregion

        // T0 dtDateTime, UsedLic (the most licences in use at one sample time of the slot), MaxLic (issued), Linger
        // (the most lingering); T1 dtDateTime, MaxLic, row for row with T0.
        private static DataSet Continuous(string operation, DataContractFlex obj)
        {
            List<LogRow> selected;
            List<Slot> slots = Slots(obj, out selected);
            int issued = Issued(selected);
            DataTable usage = Table("Table", Date("dtDateTime"), Int("UsedLic"), Int("MaxLic"), Int("Linger"));
            foreach (Slot slot in slots)
            {
                usage.Rows.Add(slot.Start, slot.Used.Max(), issued, slot.Lingering.Max());
            }
            return Reply(operation, usage, IssuedTable(slots, issued));
        }

        // T0: one row per value of the column StrMultipleInOneText names (AppNameDesc, ServerNameDesc, UserName,
        // UserHost, AppGroup, ServerGroup, UserGroup, HostGroup; a value in no group is ""), with HoursUsed and
        // Linger in hours. With concurrent usage each licence of a sample counts its sample time; without, a sample
        // time counts once per value.
        private static DataSet Hours(DataContractFlex obj, bool concurrent)
        {
            string column = string.IsNullOrEmpty(obj.StrMultipleInOneText) ? "AppNameDesc" : obj.StrMultipleInOneText;
            Func<LogRow, IEnumerable<string>> key = Key(column, ReadCsv("GroupsFile").ToList());
            List<LogRow> window;
            DataTable hours = Table("Table", Text(column), Real("HoursUsed"), Real("Linger"));
            foreach (var g in Select(obj, out window).SelectMany(r => key(r).Select(k => new { Key = k, Row = r })).GroupBy(x => x.Key, StringComparer.OrdinalIgnoreCase).OrderBy(g => g.Key))
            {
                List<LogRow> rows = g.Select(x => x.Row).ToList();
                List<LogRow> lingering = rows.Where(r => r.LingerValue != 0).ToList();
                int used = concurrent ? rows.Sum(r => r.Licenses) : rows.Select(r => r.DateField).Distinct().Count();
                int linger = concurrent ? lingering.Sum(r => r.Licenses) : lingering.Select(r => r.DateField).Distinct().Count();
                hours.Rows.Add(g.Key, Math.Round(used * SampleHours(), 2), Math.Round(linger * SampleHours(), 2));
            }
            return Reply(concurrent ? "GetDataForHoursChart" : "GetDataForHoursChart_AvoidConcurrentUsage", hours);
        }

        // The slots of the caller's Interval that hold selected rows, in time order.
        private static List<Slot> Slots(DataContractFlex obj, out List<LogRow> selected)
        {
            List<LogRow> window;
            selected = Select(obj, out window);
            ILookup<DateTime, LogRow> byTime = selected.ToLookup(r => r.DateField);
            return window.Select(r => r.DateField).Distinct().OrderBy(t => t).GroupBy(t => SlotStart(t, obj.Interval))
                .Where(g => g.Any(t => byTime.Contains(t)))
                .Select(g => new Slot
                {
                    Start = g.Key,
                    Used = g.Select(t => byTime[t].Sum(r => r.Licenses)).ToList(),
                    Lingering = g.Select(t => byTime[t].Where(r => r.LingerValue != 0).Sum(r => r.Licenses)).ToList(),
                    Users = g.SelectMany(t => byTime[t]).Select(r => r.UserName).Distinct(StringComparer.OrdinalIgnoreCase).Count()
                }).ToList();
        }

        // Start of the slot of the Interval ("60minutes", "30", "1 day", "1 week", "1 month", "1 year") holding t.
        private static DateTime SlotStart(DateTime t, string interval)
        {
            string s = (interval ?? string.Empty).ToLower();
            int minutes;
            if (!int.TryParse(new string(s.TakeWhile(char.IsDigit).ToArray()), out minutes) || minutes <= 0)
            {
                minutes = 1;
            }
            if (s.Contains("year"))
            {
                return new DateTime(t.Year, 1, 1);
            }
            if (s.Contains("month"))
            {
                return new DateTime(t.Year, t.Month, 1);
            }
            if (s.Contains("week"))
            {
                return t.Date.AddDays(-(int)t.DayOfWeek);
            }
            if (s.Contains("day"))
            {
                return t.Date;
            }
            return t.Date.AddMinutes(Math.Floor(t.TimeOfDay.TotalMinutes / minutes) * minutes);
        }

        // The log rows the caller selects: each non-empty name or group list must hold the row's value (users and
        // hosts come in HourListUserName/HourListHostName from the hours charts). 'window' gets all rows in the
        // caller's MinDate..MaxDate, daily StartTimeFrame..EndTimeFrame and WeekDays (1 = Sunday .. 7 = Saturday).
        private static List<LogRow> Select(DataContractFlex obj, out List<LogRow> window)
        {
            List<string[]> groups = ReadCsv("GroupsFile").ToList();
            HashSet<string> apps = ByName(obj.AppName), servers = ByName(obj.ServerName);
            HashSet<string> users = ByName(obj.UserName, obj.HourListUserName), hosts = ByName(obj.HostName, obj.HourListHostName);
            HashSet<string> appGroups = ByGroup(groups, "AppGroup", obj.AppGroup), serverGroups = ByGroup(groups, "ServerGroup", obj.ServerGroup);
            HashSet<string> userGroups = ByGroup(groups, "UserGroup", obj.UserGroup), hostGroups = ByGroup(groups, "HostGroup", obj.HostGroup);
            TimeSpan from = TimeOfDay(obj.StartTimeFrame, TimeSpan.Zero), to = TimeOfDay(obj.EndTimeFrame, TimeSpan.FromDays(1));
            HashSet<string> days = Names(obj.WeekDays);

            window = ReadLog().Where(r => r.DateField >= obj.MinDate && (obj.MaxDate == default(DateTime) || r.DateField <= obj.MaxDate)
                && (from <= to ? r.DateField.TimeOfDay >= from && r.DateField.TimeOfDay <= to : r.DateField.TimeOfDay >= from || r.DateField.TimeOfDay <= to)
                && (days.Count == 0 || days.Contains(((int)r.DateField.DayOfWeek + 1).ToString()))).ToList();
            return window.Where(r => In(apps, r.AppName) && In(appGroups, r.AppName) && In(servers, r.ServerName) && In(serverGroups, r.ServerName)
                && In(users, r.UserName) && In(userGroups, r.UserName) && In(hosts, r.UserHost) && In(hostGroups, r.UserHost)).ToList();
        }

        private static bool In(HashSet<string> names, string value)
        {
            return names == null || names.Contains(value);
        }

        // Names from comma-separated lists as the charts send them (items may be quoted).
        private static HashSet<string> Names(params string[] lists)
        {
            return new HashSet<string>(lists.Where(l => !string.IsNullOrEmpty(l)).SelectMany(l => l.Split(','))
                .Select(n => n.Trim().Trim('\'').Trim()).Where(n => n != string.Empty), StringComparer.OrdinalIgnoreCase);
        }

        // The names listed, or null (no filter) when none is.
        private static HashSet<string> ByName(params string[] lists)
        {
            HashSet<string> names = Names(lists);
            return names.Count == 0 ? null : names;
        }

        // The members of the groups of one type listed, or null (no filter) when no group is.
        private static HashSet<string> ByGroup(List<string[]> groups, string groupType, string list)
        {
            HashSet<string> names = Names(list);
            return names.Count == 0 ? null : new HashSet<string>(groups.Where(f => f[0] == groupType && names.Contains(f[1])).Select(f => f[2]), StringComparer.OrdinalIgnoreCase);
        }

        // The value(s) of a row for a result column; a group column gives every group holding the row's member.
        private static Func<LogRow, IEnumerable<string>> Key(string column, List<string[]> groups)
        {
            Func<string, Func<string, IEnumerable<string>>> groupsOf = type => member =>
            {
                List<string> names = groups.Where(f => f[0] == type && string.Equals(f[2], member, StringComparison.OrdinalIgnoreCase)).Select(f => f[1]).ToList();
                return names.Count == 0 ? new[] { string.Empty } : (IEnumerable<string>)names;
            };
            switch (column)
            {
                case "UserName": return r => new[] { r.UserName };
                case "UserHost": return r => new[] { r.UserHost };
                case "ServerName":
                case "ServerNameDesc": return r => new[] { r.ServerName };
                case "AppGroup": return r => groupsOf(column)(r.AppName);
                case "ServerGroup": return r => groupsOf(column)(r.ServerName);
                case "UserGroup": return r => groupsOf(column)(r.UserName);
                case "HostGroup": return r => groupsOf(column)(r.UserHost);
                default: return r => new[] { r.AppName };
            }
        }

        private static TimeSpan TimeOfDay(string time, TimeSpan otherwise)
        {
            return string.IsNullOrWhiteSpace(time) ? otherwise : DateTime.Parse(time.Trim(), CultureInfo.InvariantCulture).TimeOfDay;
        }

        // Issued licences of the server/application pairs the rows use.
        private static int Issued(List<LogRow> rows)
        {
            HashSet<string> pairs = new HashSet<string>(rows.Select(r => r.ServerName + "," + r.AppName), StringComparer.OrdinalIgnoreCase);
            return (int)IssuedWhere(f => pairs.Contains(f[0] + "," + f[1]));
        }

        private static long IssuedWhere(Func<string[], bool> pass)
        {
            return ReadCsv("IssuedLicensesFile").Where(pass).Sum(f => long.Parse(f[2]));
        }

        private static DataTable IssuedTable(List<Slot> slots, int issued)
        {
            DataTable table = Table("Table1", Date("dtDateTime"), Int("MaxLic"));
            foreach (Slot slot in slots)
            {
                table.Rows.Add(slot.Start, issued);
            }
            return table;
        }

        private static DataSet Reply(string operation, params DataTable[] tables)
        {
            DataSet result = new DataSet("NewDataSet");
            result.Tables.AddRange(tables);
            Console.WriteLine(DateTime.Now.ToString(DateFormat) + " " + operation + ": " + tables[0].Rows.Count + " rows");
            return result;
        }

        private static DataTable Table(string name, params DataColumn[] columns)
        {
            DataTable table = new DataTable(name);
            table.Columns.AddRange(columns);
            return table;
        }

        private static DataColumn Text(string name)
        {
            return new DataColumn(name, typeof(string));
        }

        private static DataColumn Date(string name)
        {
            return new DataColumn(name, typeof(DateTime));
        }

        private static DataColumn Int(string name)
        {
            return new DataColumn(name, typeof(int));
        }

        private static DataColumn Real(string name)
        {
            return new DataColumn(name, typeof(double));
        }

        private static double SampleHours()
        {
            return double.Parse(ConfigurationManager.AppSettings["PrecisionMinutes"], CultureInfo.InvariantCulture) / 60;
        }

        private static string DataPath(string setting)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[setting]);
        }

        // The lines of a CSV file after its header line, split on commas.
        private static IEnumerable<string[]> ReadCsv(string setting)
        {
            return File.ReadAllLines(DataPath(setting)).Skip(1).Where(l => l.Trim() != string.Empty)
                .Select(l => l.Split(',').Select(f => f.Trim()).ToArray());
        }

        private static List<LogRow> ReadLog()
        {
            return ReadCsv("UsageLogFile").Select(f => new LogRow
            {
                ServerName = f[0], UserName = f[1], UserHost = f[2], AppName = f[3],
                DateField = DateTime.ParseExact(f[4], DateFormat, CultureInfo.InvariantCulture),
                LingerValue = int.Parse(f[5]), Licenses = int.Parse(f[6])
            }).ToList();
        }
    }
}
