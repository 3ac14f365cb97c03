/*
 * Drives the main form against the shared SQL Server process to check two things: the red flags it
 * paints on stale or missing backups, and the input checks that stop a query before it runs. Each
 * test opens a fresh form through FormDriver and fills it by control name. It then presses the
 * query button and reads the caption of any message box that opens. The first test also hooks the
 * grid's painting to collect the cells the form draws itself.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BackupStatus.Tests
{
    [Collection("SqlServer")]
    public class FlagsAndChecksTests
    {
        private readonly SqlServerStandIn _Server;

        public FlagsAndChecksTests(SqlServerStandIn server)
        {
            this._Server = server;
        }

        [Fact]
        public void FlagsMarkBackupsOlderThanTheirDaysAndNever()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.UseServer(this._Server.ServerName, SqlServerStandIn.Login, SqlServerStandIn.Password, false);
                driver.Find<CheckBox>("_IgnoreSystemChkBx").Checked = true;
                driver.Find<CheckBox>("_FlagNoRecentChkBx").Checked = true;
                driver.Find<TextBox>("_RecentThresholdTxBx").Text = "1";
                driver.Find<CheckBox>("_FlagNoRecentFullChkBx").Checked = true;
                driver.Find<TextBox>("_RecentFullThresholdTxBx").Text = "5";
                // With 1 day for any backup and 5 days for a full one, Sales is flagged twice: its
                // latest backup is 2 days old and its full one is 10. Archive has no backups at
                // all and is also flagged twice. Inventory, at 6 hours and 3 days, is not flagged.
                // A null caption means no message box opened.
                Assert.Null(driver.GetBackupStatus());

                // a flagged cell is painted by the form itself, in white on its red bar
                DataGridView grid = driver.Grid;
                List<string> flagged = new List<string>();
                grid.CellPainting += (sender, e) =>
                {
                    if (e.Handled)
                    {
                        Assert.Equal(Color.White, e.CellStyle.ForeColor);
                        flagged.Add(grid.Rows[e.RowIndex].Cells["DatabaseName"].Value + " " + grid.Columns[e.ColumnIndex].Name);
                    }
                };
                // Drawing the grid into a throwaway bitmap makes it paint its visible cells, which
                // raises CellPainting without any screen output.
                using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                }

                // Distinct drops cells painted more than once, and the ordering keeps the
                // comparison independent of row order.
                Assert.Equal(new[] { "Archive LastBackup", "Archive LastFullBackup", "Sales LastBackup", "Sales LastFullBackup" },
                    flagged.Distinct().OrderBy(cell => cell));
            }
        }

        [Fact]
        public void InputChecksStopTheQueryOrEmptyTheDays()
        {
            using (FormDriver driver = new FormDriver())
            {
                ComboBox servers = driver.Find<ComboBox>("_ServerNameCmBx");
                Assert.Equal("Missing Server Name", driver.GetBackupStatus());

                driver.UseServer(this._Server.ServerName, SqlServerStandIn.Login, SqlServerStandIn.Password, false);
                // Each flag is tried alone with its days box empty, then unchecked so the next one
                // is tested by itself.
                foreach (string flag in new[] { "_FlagNoRecentChkBx", "_FlagNoRecentFullChkBx" })
                {
                    driver.Find<CheckBox>(flag).Checked = true;
                    Assert.Equal("Missing Threshold", driver.GetBackupStatus());
                    driver.Find<CheckBox>(flag).Checked = false;
                }
                // An empty server list and an empty grid show that neither failed check reached
                // the server or stored the name.
                Assert.Empty(servers.Items);
                Assert.Equal(0, driver.Grid.Rows.Count);

                foreach (string field in new[] { "_RecentThresholdTxBx", "_RecentFullThresholdTxBx" })
                {
                    TextBox days = driver.Find<TextBox>(field);
                    days.Focus();
                    days.Text = "2.5";
                    // The days box is validated when focus leaves it, and the box opens inside
                    // that focus call, so the call is wrapped to dismiss the modal dialog.
                    Assert.Equal("Invalid # of days", FormDriver.CloseMessageBox(() => servers.Focus()));
                    Assert.Equal(string.Empty, days.Text);
                }
            }
        }
    }
}
