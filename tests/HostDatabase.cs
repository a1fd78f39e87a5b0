using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mm50PlgRpt構造図.Tests
{
    /// <summary>The SQL Server stand-in on a free port over a new database with the host's objects.</summary>
    sealed class HostDatabase : IDisposable
    {
        readonly string file = Path.GetTempFileName();
        readonly TdsServer.Server server;

        public HostDatabase()
        {
            server = new TdsServer.Server(0, file, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "host.sql"));
            SqlHelper.ConnectionString = "Server=127.0.0.1," + server.Port + ";User ID=mm50;Password=mm50";
        }

        /// <summary>Each row of a query as its values joined with commas.</summary>
        public static List<string> Rows(string sql)
        {
            var rows = new List<string>();
            using (var dr = SqlHelper.ExecuteReader(sql))
                while (dr.Read())
                    rows.Add(string.Join(",", Enumerable.Range(0, dr.FieldCount).Select(i => dr[i])));
            return rows;
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}
