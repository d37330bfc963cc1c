// SQL Server 的替身（stubs/）：本机没有 SQL Server，App.config 登记的这个 DbProviderFactory 把命令交给
// MySqlConnector（MariaDB）；命令见 SqlServerStandInCommand.cs。
using System.Data.Common;
using MySqlConnector;

namespace Stubs
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        /// <summary>
        /// Connections here are MySqlConnection, where SqlClientFactory returns a SqlConnection.
        /// </summary>
        public override DbConnection CreateConnection() { return new MySqlConnection(); }

        public override DbCommand CreateCommand() { return new SqlServerStandInCommand(); }

        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }

        private sealed class StandInDataAdapter : DbDataAdapter { }
    }
}
