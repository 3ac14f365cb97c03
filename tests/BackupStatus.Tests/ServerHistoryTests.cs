/*
 * Checks that the form keeps a history of queried servers across runs. Two drivers share one
 * settings folder. The first queries the same server under two names, with Remember on for one of
 * them, then closes. The second must list both names in query order and restore each name's
 * sign-in details when it is picked. The test also checks that the saved file never contains the
 * password as plain text, and that typing a new name clears the remembered password.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BackupStatus.Tests
{
    [Collection("SqlServer")]
    public class ServerHistoryTests
    {
        private readonly SqlServerStandIn _Server;

        public ServerHistoryTests(SqlServerStandIn server)
        {
            this._Server = server;
        }

        // the same server under another name, queried without "Remember"
        private string OtherName
        {
            get { return "localhost," + this._Server.Port; }
        }

        [Fact]
        public void ServersQueriedAreListedAgainAtTheNextStart()
        {
            string settings = FormDriver.NewSettingsFolder();
            using (FormDriver first = new FormDriver(settings))
            {
                first.UseServer(this._Server.ServerName, SqlServerStandIn.Login, SqlServerStandIn.Password, true);
                Assert.Null(first.GetBackupStatus());
                first.UseServer(this.OtherName, SqlServerStandIn.Login, SqlServerStandIn.Password, false);
                Assert.Null(first.GetBackupStatus());
                Assert.Equal(new[] { this._Server.ServerName, this.OtherName }, first.Find<ComboBox>("_ServerNameCmBx").Items.Cast<string>());
                // The history file is read only after this close, so the test relies on closing to
                // have written it.
                first.Form.Close();
            }

            string saved = File.ReadAllText(Path.Combine(settings, "Melretro", "SQL backup status reporter", "servers.xml"));
            // Even though Remember was on for the first name, the password text must not appear in
            // the file.
            Assert.DoesNotContain(SqlServerStandIn.Password, saved);

            using (FormDriver second = new FormDriver(settings))
            {
                ComboBox servers = second.Find<ComboBox>("_ServerNameCmBx");
                ComboBox authentication = second.Find<ComboBox>("_AuthenticationTypeCmBx");
                TextBox login = second.Find<TextBox>("_LoginTxBx");
                TextBox password = second.Find<TextBox>("_PasswordTxBx");
                CheckBox remember = second.Find<CheckBox>("_RememberPasswordChkBx");
                Assert.Equal(new[] { this._Server.ServerName, this.OtherName }, servers.Items.Cast<string>());

                // The second name was queried without Remember, so only its authentication type
                // and login come back.
                servers.SelectedIndex = 1;
                Assert.Equal(new object[] { 1, SqlServerStandIn.Login, string.Empty, false },
                    new object[] { authentication.SelectedIndex, login.Text, password.Text, remember.Checked });

                servers.SelectedIndex = 0;
                Assert.Equal(new object[] { 1, SqlServerStandIn.Login, SqlServerStandIn.Password, true },
                    new object[] { authentication.SelectedIndex, login.Text, password.Text, remember.Checked });

                // typing a name: the text changes and the box raises TextUpdate
                servers.Text = "another server";
                // Setting Text does not raise TextUpdate, so the protected raiser is invoked by
                // reflection to act like typing.
                typeof(ComboBox).GetMethod("OnTextUpdate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(servers, new object[] { EventArgs.Empty });
                Assert.Equal(string.Empty, password.Text);
                Assert.False(remember.Checked);
            }
        }
    }
}
