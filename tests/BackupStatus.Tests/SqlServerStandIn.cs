/*
 * Runs an external SQL Server process under mono on a free loopback port, seeded with databases
 * and with backups dated relative to the moment the fixture is built. One instance is shared by
 * every test class in the SqlServer collection. Tests compute expected dates with Ago so that they
 * match the seed exactly. Parallelization is turned off for the whole assembly, so no two tests
 * share the process environment variable or the set of open forms at the same time.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackupStatus.Tests
{
    // Starts the SQL Server stand-in on a free loopback port, over a seed with known dates.
    public sealed class SqlServerStandIn : IDisposable
    {
        public const string Login = "reporter";
        public const string Password = "Backup#2026";

        // database, backup type and age of each backup in the seed
        private static readonly object[][] Backups =
        {
            new object[] { "master", "D", TimeSpan.FromDays(1) },
            new object[] { "msdb", "D", TimeSpan.FromDays(1) },
            new object[] { "Sales", "D", TimeSpan.FromDays(10) },
            new object[] { "Sales", "L", TimeSpan.FromDays(5) },
            new object[] { "Sales", "I", TimeSpan.FromDays(2) },
            new object[] { "Inventory", "D", TimeSpan.FromDays(3) },
            new object[] { "Inventory", "L", TimeSpan.FromHours(6) },
        };

        private Process _Process;
        private DateTime _Now;
        private string _Seed;
        private string _SeedFile;

        public SqlServerStandIn()
        {
            DateTime now = DateTime.Now;
            // Drops the sub-second part because the seed writes dates to the second. For example,
            // 12:00:00.7 becomes 12:00:00, so Ago returns exactly the stored values.
            this._Now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));

            StringBuilder seed = new StringBuilder();
            seed.AppendLine("create table sysdatabases (name nvarchar(128));");
            seed.AppendLine("create table backupset (database_name nvarchar(128), backup_start_date datetime, type char(1));");
            // Eight databases are created, but only master, msdb, Sales and Inventory receive
            // backup rows from the table above.
            seed.AppendLine("insert into sysdatabases values ('master'), ('model'), ('msdb'), ('tempdb'), ('distribution'), ('Sales'), ('Inventory'), ('Archive');");
            foreach (object[] backup in Backups)
            {
                seed.AppendFormat("insert into backupset values ('{0}', '{1}', '{2}');", backup[0],
                    this.Ago((TimeSpan)backup[2]).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), backup[1]);
                seed.AppendLine();
            }
            this._Seed = seed.ToString();
            this._SeedFile = Path.GetTempFileName();
            File.WriteAllText(this._SeedFile, this._Seed);

            // Binding to port 0 lets the operating system choose a free port, which is read and
            // then released for the server process to take.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            this.Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} {3} \"{4}\"", exe, this.Port, Login, Password, this._SeedFile));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            this._Process = Process.Start(start);
            // Blocks until the process writes its first line, so no test connects before the
            // server listens.
            Assert.StartsWith("Listening", this._Process.StandardOutput.ReadLine());
        }

        public int Port { get; private set; }

        public string ServerName
        {
            get { return "127.0.0.1," + this.Port; }
        }

        public DateTime Ago(TimeSpan age)
        {
            return this._Now - age;
        }

        // Runs an action while the stand-in builds its database from another seed, then puts the fixture's seed back.
        public void WithSeed(string seed, Action action)
        {
            // Overwrites the seed file the process was started with; the finally block restores
            // the fixture's seed even if action throws.
            File.WriteAllText(this._SeedFile, seed);
            try
            {
                action();
            }
            finally
            {
                File.WriteAllText(this._SeedFile, this._Seed);
            }
        }

        public void Dispose()
        {
            this._Process.Kill();
            this._Process.WaitForExit();
        }
    }

    /// <summary>
    /// Binds the collection name to one shared SqlServerStandIn, created before the first test in
    /// the collection and disposed after the last.
    /// </summary>
    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerStandIn>
    {
    }
}
