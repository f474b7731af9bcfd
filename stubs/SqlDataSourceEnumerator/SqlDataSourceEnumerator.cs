// Stand-in for System.Data.Sql.SqlDataSourceEnumerator, whose network browse Mono does not implement (it throws
// NotImplementedException). Only Instance.GetDataSources(), as the Service Configurator calls it, doing the browse as
// the framework does: the SQL Server Resolution Protocol's (MC-SQLR) broadcast request CLNT_BCAST_EX on UDP 1434, and
// the SVR_RESP answer of each SQL Server Browser collected for two seconds. It is compiled into the configurator, in
// the form's namespace, so that the form's own call binds to it and not to System.Data.Sql's class.
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UpdateConfig
{
    public sealed class SqlDataSourceEnumerator
    {
        public static readonly SqlDataSourceEnumerator Instance = new SqlDataSourceEnumerator();

        /// <summary>One row per instance found: ServerName, InstanceName (empty for a default instance), IsClustered and Version.</summary>
        public DataTable GetDataSources()
        {
            DataTable sources = new DataTable("SqlDataSources");
            foreach (string column in new[] { "ServerName", "InstanceName", "IsClustered", "Version" })
                sources.Columns.Add(column, typeof(string));
            using (UdpClient client = new UdpClient())
            {
                client.EnableBroadcast = true;
                client.Send(new byte[] { 0x02 }, 1, new IPEndPoint(IPAddress.Broadcast, 1434));
                DateTime end = DateTime.Now.AddSeconds(2);
                while (client.Client.Poll(Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds) * 1000, SelectMode.SelectRead))
                {
                    IPEndPoint from = null;
                    byte[] answer = client.Receive(ref from);
                    if (answer.Length < 3 || answer[0] != 0x05)
                        continue;
                    // RESP_DATA (its length in the next two bytes): for each instance "name;value;" pairs ending in ";;".
                    string data = Encoding.Default.GetString(answer, 3, Math.Min(answer.Length - 3, answer[1] | answer[2] << 8));
                    foreach (string instance in data.Split(new[] { ";;" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] parts = instance.Split(';');
                        DataRow row = sources.NewRow();
                        for (int i = 0; i + 1 < parts.Length; i += 2)
                            if (sources.Columns.Contains(parts[i]))
                                row[parts[i]] = parts[i + 1];
                        if ("MSSQLSERVER".Equals(row["InstanceName"]))
                            row["InstanceName"] = string.Empty;
                        sources.Rows.Add(row);
                    }
                }
            }
            return sources;
        }
    }
}
