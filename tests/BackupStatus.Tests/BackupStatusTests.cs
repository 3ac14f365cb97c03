using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BackupStatus.Tests
{
    [Collection("SqlServer")]
    public class BackupStatusTests
    {
        private readonly SqlServerStandIn _Server;

        public BackupStatusTests(SqlServerStandIn server)
        {
            this._Server = server;
        }

        private string Date(TimeSpan age)
        {
            return this._Server.Ago(age).ToString();
        }

        private static string[][] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(row => new[]
            {
                (string)row.Cells["DatabaseName"].Value,
                (string)row.Cells["LastBackup"].Value,
                (string)row.Cells["LastBackupType"].Value,
                (string)row.Cells["LastFullBackup"].Value,
            }).ToArray();
        }

        [Fact]
        public void GetBackupStatusListsEveryDatabaseInOrder()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.UseServer(this._Server.ServerName, SqlServerStandIn.Login, SqlServerStandIn.Password, false);
                Assert.Null(driver.GetBackupStatus());

                Assert.Equal(new[]
                {
                    new[] { "Archive", "Never", "Never", "Never" },
                    new[] { "distribution", "Never", "Never", "Never" },
                    new[] { "Inventory", this.Date(TimeSpan.FromHours(6)), "Log", this.Date(TimeSpan.FromDays(3)) },
                    new[] { "master", this.Date(TimeSpan.FromDays(1)), "Full", this.Date(TimeSpan.FromDays(1)) },
                    new[] { "model", "Never", "Never", "Never" },
                    new[] { "msdb", this.Date(TimeSpan.FromDays(1)), "Full", this.Date(TimeSpan.FromDays(1)) },
                    new[] { "Sales", this.Date(TimeSpan.FromDays(2)), "Differential", this.Date(TimeSpan.FromDays(10)) },
                    new[] { "tempdb", "Never", "Never", "Never" },
                }, Rows(driver.Grid));
            }
        }

        [Fact]
        public void IgnoreSystemDatabasesLeavesOnlyUserDatabases()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.UseServer(this._Server.ServerName, SqlServerStandIn.Login, SqlServerStandIn.Password, false);
                driver.Find<CheckBox>("_IgnoreSystemChkBx").Checked = true;
                Assert.Null(driver.GetBackupStatus());

                Assert.Equal(new[] { "Archive", "Inventory", "Sales" }, Rows(driver.Grid).Select(row => row[0]));
            }
        }

        [Fact]
        public void WrongPasswordShowsConnectionFailureAndNoRows()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.UseServer(this._Server.ServerName, SqlServerStandIn.Login, "wrong", false);

                Assert.Equal("SQL Connection Failure", driver.GetBackupStatus());
                Assert.Empty(Rows(driver.Grid));
            }
        }

        [Fact]
        public void UnreadableBackupHistoryShowsReadFailureAndNoRows()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.UseServer(this._Server.ServerName, SqlServerStandIn.Login, SqlServerStandIn.Password, false);

                // the query fails on the server: msdb has no backup history table
                this._Server.WithSeed("create table sysdatabases (name nvarchar(128));", () =>
                    Assert.Equal("Failed to read backup history", driver.GetBackupStatus()));
                Assert.Empty(Rows(driver.Grid));
            }
        }
    }
}
