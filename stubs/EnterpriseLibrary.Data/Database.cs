// Stands in for Microsoft.Practices.EnterpriseLibrary.Data (the Enterprise Library Data Access
// Application Block), which no package registry serves. It holds only what the Sampling service
// (PelbeRix Service1) calls, done through plain ADO.NET with the provider the configuration
// names.
using System.Configuration;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        /// <summary>
        /// The database that dataConfiguration/@defaultDatabase names in connectionStrings, with the
        /// factory of that entry's providerName (System.Data.SqlClient when none is given).
        /// </summary>
        public static Database CreateDatabase()
        {
            DatabaseSettings settings = (DatabaseSettings)ConfigurationManager.GetSection("dataConfiguration");
            ConnectionStringSettings connectionString = ConfigurationManager.ConnectionStrings[settings.DefaultDatabase];
            return new Database(connectionString.ConnectionString, DbProviderFactories.GetFactory(connectionString.ProviderName));
        }
    }

    public class Database
    {
        private readonly string connectionString;

        public Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            this.connectionString = connectionString;
            DbProviderFactory = dbProviderFactory;
        }

        public DbProviderFactory DbProviderFactory { get; }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = DbProviderFactory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        /// <summary>
        /// The reader owns its connection: closing the reader closes the connection.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            OpenConnection(command);
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (OpenConnection(command))
            {
                return command.ExecuteScalar();
            }
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (OpenConnection(command))
            {
                return command.ExecuteNonQuery();
            }
        }

        private DbConnection OpenConnection(DbCommand command)
        {
            DbConnection connection = DbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            command.Connection = connection;
            return connection;
        }
    }
}
