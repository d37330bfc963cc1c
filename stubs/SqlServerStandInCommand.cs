// SQL Server 的替身（stubs/）的命令：把文本交给 MySqlCommand，只改写代码发出而 MariaDB 没有的两种 T-SQL 写法：
// "select top N …" 改为 "select … limit N"，"exec proc args" 改为 "call proc(args)"；其余原样交出。
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Stubs
{
    public sealed class SqlServerStandInCommand : DbCommand
    {
        private static readonly Regex oTop = new Regex(@"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex oExec = new Regex(@"^\s*exec\s+(\w+)\s*(.*?)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly MySqlCommand oInner = new MySqlCommand();

        private static string Rewrite(string sSQL)
        {
            Match m = oTop.Match(sSQL ?? "");
            if (m.Success) { return "select " + m.Groups[2].Value + " limit " + m.Groups[1].Value; }
            m = oExec.Match(sSQL ?? "");
            if (m.Success) { return "call " + m.Groups[1].Value + "(" + m.Groups[2].Value + ")"; }
            return sSQL;
        }

        /// <summary>
        /// The getter returns the rewritten text, unlike SqlCommand, which returns exactly what was
        /// assigned: "Select top 10000 * from V" reads back as "select * from V limit 10000".
        /// </summary>
        public override string CommandText { get => oInner.CommandText; set => oInner.CommandText = Rewrite(value); }
        public override int CommandTimeout { get => oInner.CommandTimeout; set => oInner.CommandTimeout = value; }
        public override CommandType CommandType { get => oInner.CommandType; set => oInner.CommandType = value; }
        public override bool DesignTimeVisible { get => oInner.DesignTimeVisible; set => oInner.DesignTimeVisible = value; }
        public override UpdateRowSource UpdatedRowSource { get => oInner.UpdatedRowSource; set => oInner.UpdatedRowSource = value; }
        protected override DbConnection DbConnection { get => oInner.Connection; set => oInner.Connection = (MySqlConnection)value; }
        protected override DbParameterCollection DbParameterCollection => oInner.Parameters;
        protected override DbTransaction DbTransaction { get => oInner.Transaction; set => oInner.Transaction = (MySqlTransaction)value; }

        public override void Cancel() { oInner.Cancel(); }
        public override int ExecuteNonQuery() { return oInner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return oInner.ExecuteScalar(); }
        public override void Prepare() { oInner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return oInner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return oInner.ExecuteReader(behavior); }
    }
}
