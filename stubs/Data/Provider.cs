// Stand-in for the suite's framework: the database provider of a signed-in user, over MariaDB
// (MySqlConnector). It stands in for the suite's SQL Server platform, so its vendor is Microsoft.
// As SQL Server does, it reads "DELETE <table> WHERE ..." (no FROM) as "DELETE FROM <table> WHERE ...".
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Welririx.Core.Data
{
    public enum ProviderType { Transaction, Enhanced }

    public enum PlatformVendor { Microsoft, Oracle }

    /// <summary>A provider that SQL can be run through.</summary>
    public interface IReadOnlyProvider
    {
        MySqlCommand CreateCommand(string p_sSql, DBParameterCollection p_colParameters);
    }

    /// <summary>
    /// One connection per user; its TransactionHandler opens a transaction, or inside one a savepoint.
    /// </summary>
    public class CDBProvider : IReadOnlyProvider
    {
        /// <summary>Name of the connection string in the host's app config.</summary>
        public const string ConnectionStringName = "Welririx";

        private static readonly Regex m_rxDeleteWithoutFrom = new Regex(@"^\s*DELETE\s+(?!FROM\s)([\w.]+)\s+WHERE\s", RegexOptions.IgnoreCase);

        private MySqlConnection m_oConnection;

        public CDBProvider()
        {
            TransactionHandler = new TransactionHandler(this);
            DBProviderType = ProviderType.Transaction;
            PlatformVendor = PlatformVendor.Microsoft;
            SqlBuilder = new StmtHandler.SqlBuilder.SqlBuilderFactory(this);
        }

        public TransactionHandler TransactionHandler { get; private set; }
        public ProviderType DBProviderType { get; set; }
        public PlatformVendor PlatformVendor { get; private set; }
        public StmtHandler.SqlBuilder.SqlBuilderFactory SqlBuilder { get; private set; }

        internal MySqlConnection Connection
        {
            get
            {
                if (m_oConnection == null)
                {
                    ConnectionStringSettings l_oSetting = ConfigurationManager.ConnectionStrings[ConnectionStringName];
                    if (l_oSetting == null) throw new ConfigurationErrorsException("No connection string named '" + ConnectionStringName + "' in the app config.");
                    m_oConnection = new MySqlConnection(l_oSetting.ConnectionString);
                }
                if (m_oConnection.State != ConnectionState.Open) m_oConnection.Open();
                return m_oConnection;
            }
        }

        public MySqlCommand CreateCommand(string p_sSql, DBParameterCollection p_colParameters)
        {
            MySqlCommand l_oCommand = Connection.CreateCommand();
            l_oCommand.CommandText = m_rxDeleteWithoutFrom.Replace(p_sSql, "DELETE FROM $1 WHERE ");
            l_oCommand.Transaction = TransactionHandler.Transaction;
            if (p_colParameters != null)
            {
                foreach (DBParameter l_oParameter in p_colParameters)
                {
                    MySqlParameter l_oSqlParameter = l_oCommand.CreateParameter();
                    l_oSqlParameter.ParameterName = l_oParameter.Name;
                    l_oSqlParameter.DbType = l_oParameter.Type;
                    l_oSqlParameter.Value = l_oParameter.Value ?? DBNull.Value;
                    l_oCommand.Parameters.Add(l_oSqlParameter);
                }
            }
            return l_oCommand;
        }
    }

    /// <summary>
    /// Named transactions: the first name opens the transaction, a name inside it a savepoint.
    /// </summary>
    public class TransactionHandler
    {
        private readonly CDBProvider m_oProvider;
        private readonly List<string> m_lNames = new List<string>();

        internal TransactionHandler(CDBProvider p_oProvider)
        {
            m_oProvider = p_oProvider;
        }

        internal MySqlTransaction Transaction { get; private set; }

        public bool IsOpen { get { return Transaction != null; } }

        public Result Begin(string p_sName)
        {
            try
            {
                if (!IsOpen)
                {
                    Transaction = m_oProvider.Connection.BeginTransaction();
                }
                else
                {
                    Execute("SAVEPOINT " + p_sName);
                }
                m_lNames.Add(p_sName);
                return Result.Success;
            }
            catch (Exception e)
            {
                return new Result(2030L, ResultSeverity.Error, "Cannot begin transaction " + p_sName + ". " + e.Message, e);
            }
        }

        public Result Commit(string p_sName)
        {
            return End(p_sName, true);
        }

        public Result Rollback(string p_sName)
        {
            return End(p_sName, false);
        }

        private Result End(string p_sName, bool p_bCommit)
        {
            int l_iIndex = m_lNames.LastIndexOf(p_sName);
            if (l_iIndex < 0) return new Result(2030L, ResultSeverity.Error, "No open transaction named " + p_sName + ".");
            try
            {
                if (l_iIndex == 0)
                {
                    if (p_bCommit) Transaction.Commit(); else Transaction.Rollback();
                    Transaction.Dispose();
                    Transaction = null;
                }
                else
                {
                    if (!p_bCommit) Execute("ROLLBACK TO SAVEPOINT " + p_sName);
                    Execute("RELEASE SAVEPOINT " + p_sName);
                }
                return Result.Success;
            }
            catch (Exception e)
            {
                return new Result(2030L, ResultSeverity.Error, "Cannot end transaction " + p_sName + ". " + e.Message, e);
            }
            finally
            {
                m_lNames.RemoveRange(l_iIndex, m_lNames.Count - l_iIndex);
                if (m_lNames.Count == 0 && Transaction != null)
                {
                    Transaction.Dispose();
                    Transaction = null;
                }
            }
        }

        private void Execute(string p_sSql)
        {
            using (MySqlCommand l_oCommand = m_oProvider.CreateCommand(p_sSql, null))
            {
                l_oCommand.ExecuteNonQuery();
            }
        }
    }

    /// <summary>A named SQL parameter.</summary>
    [Serializable]
    public class DBParameter
    {
        public DBParameter(string p_sName, object p_oValue, DbType p_enType)
        {
            Name = p_sName;
            Value = p_oValue;
            Type = p_enType;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
        public DbType Type { get; private set; }
    }

    [Serializable]
    public class DBParameterCollection : List<DBParameter>
    {
        /// <summary>Adds a parameter named @p{n} for the value and returns its name.</summary>
        public string AddValue(object p_oValue)
        {
            string l_sName = "@p" + Count;
            Add(new DBParameter(l_sName, p_oValue, p_oValue is DateTime ? DbType.DateTime : p_oValue is int ? DbType.Int32 : DbType.String));
            return l_sName;
        }
    }

    /// <summary>Runs SQL through a provider.</summary>
    public static class DataServices
    {
        public static Result ExecSQL(IReadOnlyProvider p_oProvider, string p_sSql, DBParameterCollection p_colParameters, ref DataSet p_dsReturn)
        {
            try
            {
                if (p_dsReturn == null) p_dsReturn = new DataSet();
                using (MySqlCommand l_oCommand = p_oProvider.CreateCommand(p_sSql, p_colParameters))
                using (MySqlDataReader l_oReader = l_oCommand.ExecuteReader())
                {
                    DataTable l_dtTable = new DataTable();
                    l_dtTable.Load(l_oReader);
                    p_dsReturn.Tables.Add(l_dtTable);
                }
                return Result.Success;
            }
            catch (Exception e)
            {
                return new Result(2L, ResultSeverity.Error, "SQL failed: " + e.Message, e);
            }
        }

        public static Result ExecSQLNonSelect(IReadOnlyProvider p_oProvider, string p_sSql, DBParameterCollection p_colParameters)
        {
            int l_iAffected;
            return ExecSQLNonSelect(p_oProvider, p_sSql, p_colParameters, out l_iAffected);
        }

        public static Result ExecSQLNonSelect(IReadOnlyProvider p_oProvider, string p_sSql, DBParameterCollection p_colParameters, out int p_iAffected)
        {
            p_iAffected = 0;
            try
            {
                using (MySqlCommand l_oCommand = p_oProvider.CreateCommand(p_sSql, p_colParameters))
                {
                    p_iAffected = l_oCommand.ExecuteNonQuery();
                }
                return Result.Success;
            }
            catch (Exception e)
            {
                return new Result(2L, ResultSeverity.Error, "SQL failed: " + e.Message, e);
            }
        }
    }
}
