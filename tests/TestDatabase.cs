/*
 * Gives tests a MySQL database reset to a known state, plus helpers that run parameterized SQL on
 * it. Each DatabaseTest constructor runs schema.sql through Execute, then clears messages and
 * signs in, so every test begins from the same state. Parallel test runs are turned off for the
 * whole assembly because all tests share that one database.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welririx.Core.Correspondence.Tests
{
    /// <summary>Reloads db/schema.sql before each test, empties the mail folder and signs the tester in.</summary>
    public abstract class DatabaseTest : DatabaseTestAccess
    {
        protected DatabaseTest()
        {
            // schema.sql is read from the test output directory and sent as a single command.
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            Fixture.ClearMessages();
            ServerApplication.SignIn("TESTER");
        }
    }

    /// <summary>Runs test SQL.</summary>
    public class DatabaseTestAccess
    {
        internal static MySqlConnection Open()
        {
            // A missing "Welririx" connection string entry makes the indexer return null, so this
            // line throws.
            MySqlConnection l_oConnection = new MySqlConnection(ConfigurationManager.ConnectionStrings["Welririx"].ConnectionString);
            l_oConnection.Open();
            return l_oConnection;
        }

        /// <summary>Runs SQL; @p0, @p1, ... take the values.</summary>
        internal static void Execute(string p_sSql, params object[] p_arValues)
        {
            using (MySqlConnection l_oConnection = Open())
            using (MySqlCommand l_oCommand = Command(l_oConnection, p_sSql, p_arValues))
            {
                l_oCommand.ExecuteNonQuery();
            }
        }

        /// <summary>The rows a query selects.</summary>
        internal static DataTable Query(string p_sSql, params object[] p_arValues)
        {
            using (MySqlConnection l_oConnection = Open())
            using (MySqlCommand l_oCommand = Command(l_oConnection, p_sSql, p_arValues))
            using (MySqlDataReader l_oReader = l_oCommand.ExecuteReader())
            {
                DataTable l_dtRows = new DataTable();
                // Load reads every row before the reader and connection are disposed, so the
                // returned table stays usable.
                l_dtRows.Load(l_oReader);
                return l_dtRows;
            }
        }

        private static MySqlCommand Command(MySqlConnection p_oConnection, string p_sSql, object[] p_arValues)
        {
            MySqlCommand l_oCommand = new MySqlCommand(p_sSql, p_oConnection);
            // Values bind by position: Query(sql, 5, "x") sets @p0 to 5 and @p1 to "x".
            for (int i = 0; i < p_arValues.Length; i++) l_oCommand.Parameters.AddWithValue("@p" + i, p_arValues[i]);
            return l_oCommand;
        }
    }
}
