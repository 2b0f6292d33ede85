using System.Collections.Generic;
using System.Configuration;
using MySql.Data.MySqlClient;
using NUnit.Framework;

namespace onlineserver.tests
{
    /// <summary>
    /// Base of the tests that run against the local database (onlineserver/schema.sql).
    /// Rows go in with parameters; each statement given to cleanup runs after the test, so no row stays.
    /// </summary>
    public abstract class clasdbtest
    {
        List<KeyValuePair<string, object[]>> cleanups = new List<KeyValuePair<string, object[]>>();

        protected static string conStr
        {
            get { return ConfigurationManager.AppSettings["mysqlconnection"]; }
        }

        // runs a statement whose values stand as @p0, @p1, ...; returns the first column of the first row
        protected static object sql(string cmdstr, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(conStr))
            {
                connection.Open();
                MySqlCommand cmd = new MySqlCommand(cmdstr, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        // inserts a row now and deletes it after the test
        protected void row(string insert, string delete, params object[] values)
        {
            sql(insert, values);
            cleanup(delete, values);
        }

        protected void cleanup(string delete, params object[] values)
        {
            cleanups.Add(new KeyValuePair<string, object[]>(delete, values));
        }

        [TearDown]
        public void removerows()
        {
            foreach (KeyValuePair<string, object[]> c in cleanups)
            {
                sql(c.Key, c.Value);
            }
            cleanups.Clear();
        }

        protected static clasexam exam()
        {
            return new clasexam(2, "", "TRANSCRIPTDISB");
        }
    }
}
