/*
 * Runs SQL text against a connection string looked up by name in the application configuration.
 * Outside a transaction each call opens and disposes its own connection; after BeginTran, calls
 * reuse one open connection and transaction until Commit or RollBack disposes them. RunProcReturn
 * turns a failure into a null result and a message, while RunProc lets the exception reach the
 * caller.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Pub_Class
{
    //数据库访问基类: 连接串取自配置文件 connectionStrings 中的名称
    //每次执行自己打开、关闭连接; BeginTran 之后的执行都在该事务内, 直到 Commit/RollBack
    public class ClsSqlHelper
    {
        /// <summary>
        /// Key into ConfigurationManager.ConnectionStrings, fixed by the subclass constructor.
        /// </summary>
        private readonly string sConnectionName;
        private SqlConnection oCn;
        /// <summary>
        /// Set only between BeginTran and Commit or RollBack; Execute treats a non-null oTran as
        /// the sign that oCn is open and must stay open.
        /// </summary>
        private SqlTransaction oTran;

        /// <summary>
        /// Protected, so a connection name is chosen only through a subclass such as ClsCN.
        /// </summary>
        protected ClsSqlHelper(string sConnectionName)
        {
            this.sConnectionName = sConnectionName;
        }

        private SqlConnection NewConnection()
        {
            ConnectionStringSettings oSetting = ConfigurationManager.ConnectionStrings[sConnectionName];
            // A missing entry fails here, on first use, not at construction.
            if (oSetting == null)
            {
                throw new ConfigurationErrorsException("配置文件中没有连接串[" + sConnectionName + "]");
            }
            return new SqlConnection(oSetting.ConnectionString);
        }

        private DataSet Execute(string sSql, string sTableName)
        {
            DataSet ds = new DataSet();
            // Inside a transaction the shared open connection is used; otherwise a fresh closed
            // one, which SqlDataAdapter.Fill opens and closes itself.
            SqlConnection oConn = oTran != null ? oCn : NewConnection();
            try
            {
                SqlCommand oCmd = new SqlCommand(sSql, oConn, oTran);
                // 0 turns off the command timeout, so long statements wait without limit.
                oCmd.CommandTimeout = 0;
                // Fill puts any result rows in a table named sTableName; a statement without rows
                // still yields a DataSet.
                new SqlDataAdapter(oCmd).Fill(ds, sTableName);
            }
            finally
            {
                // Only private connections are disposed here; the transaction's connection has to
                // stay open for later calls.
                if (oTran == null)
                {
                    oConn.Dispose();
                }
            }
            return ds;
        }

        //执行并返回结果集, 出错返回 null, 原因在 sErr
        public DataSet RunProcReturn(string sSql, string sTableName, ref string sErr)
        {
            try
            {
                DataSet ds = Execute(sSql, sTableName);
                // Cleared on success so an earlier error message does not linger.
                sErr = "";
                return ds;
            }
            catch (Exception e)
            {
                sErr = e.Message;
                return null;
            }
        }

        //出错返回 null, 原因在 ClsPub.sExeReturnInfo
        public DataSet RunProcReturn(string sSql, string sTableName)
        {
            // Writes into the shared static ClsPub.sExeReturnInfo, so the next call through this
            // overload overwrites the message.
            return RunProcReturn(sSql, sTableName, ref ClsPub.sExeReturnInfo);
        }

        //执行语句, 出错抛出异常(事务内由调用者回滚)
        public void RunProc(string sSql)
        {
            // The result is discarded; the table name only satisfies Fill.
            Execute(sSql, "Gy_Czygl");
        }

        public void BeginTran()
        {
            // Any unfinished transaction is rolled back before a new one starts, so calling
            // BeginTran twice loses the first one's work.
            RollBack();
            oCn = NewConnection();
            oCn.Open();
            oTran = oCn.BeginTransaction();
        }

        public void Commit()
        {
            try
            {
                if (oTran != null)
                {
                    oTran.Commit();
                }
            }
            finally
            {
                // The connection is disposed even when Commit throws; the exception still reaches
                // the caller, and later calls run without a transaction.
                oTran = null;
                CnDispose();
            }
        }

        public void RollBack()
        {
            try
            {
                if (oTran != null)
                {
                    oTran.Rollback();
                }
            }
            catch (Exception)
            {
            }
            // Rollback errors are ignored above, so this disposal is reached in every case.
            CnDispose();
        }

        public void CnClose()
        {
            if (oCn != null)
            {
                oCn.Close();
            }
        }

        public void CnDispose()
        {
            if (oCn != null)
            {
                oCn.Dispose();
                oCn = null;
            }
            // oTran is cleared even when oCn was already null, so Execute goes back to private
            // connections.
            oTran = null;
        }
    }
}
