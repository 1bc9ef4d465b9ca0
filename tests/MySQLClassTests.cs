/*
 * Checks MySQLClass against a local server: TestConnection's answer text, openConnection filling
 * the shared static connections, and CreateDataBase building a schema, keeping rows on a rerun and
 * setting root's password. Scalar runs setup statements directly, and ResetConnections is called
 * around the tests so each one starts from closed, null shared connections.
 */
using FenveDor.MYSQL;
using MySql.Data.MySqlClient;
using System;
using System.Threading.Tasks;
using Xunit;

namespace BackEnd.Tests
{
    public class MySQLClassTests
    {
        /// <summary>
        /// Runs one statement on the test server as root, with GlobalVars' password.
        /// </summary>
        internal static object Scalar(string sql, params MySqlParameter[] parameters)
        {
            // No database is named in the connection string, so the same helper can create and
            // drop databases.
            using (MySqlConnection con = new MySqlConnection("SERVER=127.0.0.1;UID=root;PASSWORD=" + GlobalVars.theDBPassword + ";SslMode=none;"))
            using (MySqlCommand cmd = new MySqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parameters);
                con.Open();
                // ExecuteScalar returns the first column of the first row, such as the COUNT(*)
                // result.
                return cmd.ExecuteScalar();
            }
        }

        static void ResetConnections()
        {
            // Connections that were never opened are null, hence the ?.; all four are then set to
            // null.
            foreach (MySqlConnection con in new[] { MySQLClass.con1, MySQLClass.con2, MySQLClass.con3, MySQLClass.con4 })
                con?.Close();
            MySQLClass.con1 = MySQLClass.con2 = MySQLClass.con3 = MySQLClass.con4 = null;
        }

        [Fact]
        public async Task TestConnectionAnswersYesOrTheFailure()
        {
            // TestConnection answers "Yes" on success and otherwise returns text that holds the
            // server's error.
            Assert.Equal("Yes", await MySQLClass.TestConnection("127.0.0.1", "mysql", "root", GlobalVars.theDBPassword));
            Assert.Contains("Access denied", await MySQLClass.TestConnection("127.0.0.1", "mysql", "root", "wrong"));
            Assert.Contains("Unknown database", await MySQLClass.TestConnection("127.0.0.1", "nosuchdb", "root", GlobalVars.theDBPassword));
        }

        [Fact]
        public void OpenConnectionOpensTheSharedConnections()
        {
            Scalar("CREATE DATABASE IF NOT EXISTS CalsaNex2015");
            // The configured name is saved so that finally can restore it whichever assert fails.
            string name = GlobalVars.theDBName;
            try
            {
                ResetConnections();
                GlobalVars.theDBName = "nosuchdb";
                Assert.Contains("Unknown database", MySQLClass.openConnection());

                ResetConnections();
                GlobalVars.theDBName = name;
                // openConnection answers a lowercase "yes", unlike TestConnection's "Yes".
                Assert.Equal("yes", MySQLClass.openConnection());
                Assert.Equal(System.Data.ConnectionState.Open, MySQLClass.con3.State);
            }
            finally
            {
                GlobalVars.theDBName = name;
                ResetConnections();
            }
        }

        [Fact]
        public async Task CreateDataBaseBuildsTheSchemaAndKeepsWhatIsThere()
        {
            // Counts the tables that exist in backend_schema.
            const string countTables = "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'backend_schema'";
            Scalar("DROP DATABASE IF EXISTS backend_schema");
            string password = GlobalVars.theDBPassword;
            try
            {
                MySQLClass.CreateDataBase("backend_schema", true, GlobalVars.theDBPassword);
                Assert.Equal(49L, Convert.ToInt64(Scalar(countTables)));
                // A row inserted now shows whether the rerun below drops existing data.
                Scalar("INSERT INTO backend_schema.systemoptions (optionid, optionval) VALUES (1, @val)", new MySqlParameter("@val", "kept"));

                // Without isFirst it runs again on the connection that is open.
                MySQLClass.CreateDataBase("backend_schema");
                Assert.Equal(49L, Convert.ToInt64(Scalar(countTables)));
                Assert.Equal("kept", Scalar("SELECT optionval FROM backend_schema.systemoptions WHERE optionid = 1"));
                // The first run leaves root's password at GlobalVars' own, so its settings connect.
                Assert.Equal("Yes", await MySQLClass.TestConnection("127.0.0.1", "backend_schema", "root", GlobalVars.theDBPassword));

                // Another password in GlobalVars is the one that root gets.
                GlobalVars.theDBPassword = "other";
                // The third argument is root's present password, still the original here, while
                // root moves to "other" from GlobalVars.
                MySQLClass.CreateDataBase("backend_schema", true, password);
                Assert.Equal("Yes", await MySQLClass.TestConnection("127.0.0.1", "backend_schema", "root", "other"));
            }
            finally
            {
                // When root was moved to "other", it is moved back by passing "other" as the
                // present password, with the original restored in GlobalVars.
                if (GlobalVars.theDBPassword != password)
                {
                    GlobalVars.theDBPassword = password;
                    MySQLClass.CreateDataBase("backend_schema", true, "other");
                }
                ResetConnections();
            }
        }
    }
}
