/*
 * Data access through a DbProviderFactory set up once from the HDB connection string. Each
 * instance owns one connection, opened as needed, and at most one transaction; every command is
 * bound to both and takes positional @p parameters. BeginTran keeps the connection open until
 * Commit or RollBack; otherwise each call closes it when it finishes. RunProc reports errors by
 * throwing, RunProcReturn by returning null.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Pub_Class;

namespace SQLHelper
{
    /// <summary>
    /// 数据库访问：连接串与提供程序取自 App.config 的 connectionStrings（HDB），一个连接，可带一个事务。
    /// 不在事务中时每条语句执行后即关闭连接。
    /// </summary>
    public class ClsCN
    {
        /// <summary>
        /// Static, so it is read once per process; if the HDB entry is missing, it is null and
        /// creating a ClsCN fails on ProviderName.
        /// </summary>
        private static readonly ConnectionStringSettings oSetting = ConfigurationManager.ConnectionStrings["HDB"];
        private readonly DbProviderFactory oFactory = DbProviderFactories.GetFactory(oSetting.ProviderName);
        private DbConnection oConnection;
        private DbTransaction oTransaction;

        //开始事务
        public void BeginTran()
        {
            Open();
            oTransaction = oConnection.BeginTransaction();
        }

        //提交事务
        public void Commit()
        {
            // Needs a prior BeginTran; afterwards the transaction is disposed and the connection
            // closed.
            oTransaction.Commit();
            Close(true);
        }

        //回滚事务
        public void RollBack()
        {
            try
            {
                // Works with or without an open transaction; the finally closes the connection
                // even if Rollback throws.
                if (oTransaction != null) { oTransaction.Rollback(); }
            }
            finally
            {
                Close(true);
            }
        }

        //执行语句，失败时抛出异常；sValues 依次为 @p0、@p1 …
        public void RunProc(String sSQL, params Object[] sValues)
        {
            try
            {
                using (DbCommand oCmd = Command(sSQL, sValues)) { oCmd.ExecuteNonQuery(); }
            }
            finally
            {
                // Close(false) leaves a transaction's connection open and closes it otherwise,
                // also after an error.
                Close(false);
            }
        }

        //执行语句，失败时把原因写入 sReturn 再抛出
        public void RunProc(String sSQL, ref String sReturn)
        {
            try
            {
                RunProc(sSQL);
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                throw;
            }
        }

        //返回数据集，失败时返回 null，原因在 ClsPub.sExeReturnInfo；sValues 依次为 @p0、@p1 …
        public DataSet RunProcReturn(String sSQL, String sTableName, params Object[] sValues)
        {
            try
            {
                DataSet ds = new DataSet();
                using (DbCommand oCmd = Command(sSQL, sValues))
                {
                    DbDataAdapter oAdapter = oFactory.CreateDataAdapter();
                    oAdapter.SelectCommand = oCmd;
                    oAdapter.Fill(ds, sTableName);
                }
                return ds;
            }
            catch (Exception e)
            {
                // Errors are stored instead of thrown, unlike RunProc, so a failed select inside a
                // transaction does not end that transaction by itself.
                ClsPub.sExeReturnInfo = e.Message;
                return null;
            }
            finally
            {
                Close(false);
            }
        }

        //返回数据集，失败时返回 null，原因在 sReturn
        public DataSet RunProcReturn(String sSQL, String sTableName, ref String sReturn)
        {
            // No parameters are passed, so sSQL must be complete.
            DataSet ds = RunProcReturn(sSQL, sTableName);
            if (ds == null) { sReturn = ClsPub.sExeReturnInfo; }
            return ds;
        }

        private void Open()
        {
            // The connection object is created once and reused; later calls reopen it after each
            // Close.
            if (oConnection == null)
            {
                oConnection = oFactory.CreateConnection();
                oConnection.ConnectionString = oSetting.ConnectionString;
            }
            if (oConnection.State != ConnectionState.Open) { oConnection.Open(); }
        }

        private DbCommand Command(String sSQL, Object[] sValues)
        {
            Open();
            DbCommand oCmd = oFactory.CreateCommand();
            oCmd.Connection = oConnection;
            oCmd.Transaction = oTransaction;
            oCmd.CommandText = sSQL;
            for (int i = 0; i < sValues.Length; i++)
            {
                DbParameter oPar = oCmd.CreateParameter();
                oPar.ParameterName = "@p" + i;
                // A null argument becomes DBNull so the database gets NULL: RunProc(sql, 5, null)
                // binds @p0=5 and @p1=NULL.
                oPar.Value = sValues[i] ?? DBNull.Value;
                oCmd.Parameters.Add(oPar);
            }
            return oCmd;
        }

        //bEndTran 为 true 时结束事务；不在事务中时关闭连接
        private void Close(Boolean bEndTran)
        {
            if (bEndTran && oTransaction != null)
            {
                oTransaction.Dispose();
                oTransaction = null;
            }
            // While a transaction is open the connection stays open, since closing it would roll
            // the transaction back.
            if (oTransaction == null && oConnection != null) { oConnection.Close(); }
        }
    }
}
