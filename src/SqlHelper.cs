using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace mm50PlgRpt構造図
{
    /// <summary>
    /// Access to the host's SQL Server. The connection string is the host program's setting: the
    /// connection string "mm50" of its configuration file.
    /// </summary>
    class SqlHelper
    {
        public static string ConnectionString = ConfigurationManager.ConnectionStrings["mm50"]?.ConnectionString;

        /// <summary>Runs a query on a connection of its own, which closes with the reader.</summary>
        public static SqlDataReader ExecuteReader(string sql)
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            try
            {
                conn.Open();
                return new SqlCommand(sql, conn).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>Runs each statement in one transaction; on an error it rolls back and rethrows.</summary>
        public static void ExecuteSqlTransaction(ArrayList alSQL)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (string sql in alSQL)
                    {
                        new SqlCommand(sql, conn, tran).ExecuteNonQuery();
                    }
                    tran.Commit();
                }
                catch
                {
                    tran.Rollback();
                    throw;
                }
            }
        }

        public static bool existTable(string name)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @name", conn))
            {
                cmd.Parameters.AddWithValue("@name", name);
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
