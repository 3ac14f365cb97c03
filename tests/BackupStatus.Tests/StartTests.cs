/*
 * Checks the main form as it first opens and how the authentication choice governs the login
 * fields. Opening shows the title, the three tab captions and which tab panel is visible. By
 * default Windows Authentication is selected, with login, password and Remember disabled. Neither
 * test uses the SQL Server process.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace BackupStatus.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTitleTabsAndWindowsAuthentication()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.Equal("SQL backup status reporter v1.0.925.0", driver.Form.Text);

                SuperTabControl tabs = driver.Find<SuperTabControl>("superTabControl1");
                Assert.Equal(new[] { "SQL backup status reporter", "More Backup Options", "More Free Tools" },
                    tabs.Tabs.OfType<SuperTabItem>().Select(tab => tab.Text));
                Assert.True(driver.Find<Control>("superTabControlPanel4").Visible);
                Assert.False(driver.Find<Control>("superTabControlPanel1").Visible);
                Assert.False(driver.Find<Control>("superTabControlPanel2").Visible);

                Assert.Equal("Windows Authentication", driver.Find<ComboBox>("_AuthenticationTypeCmBx").Text);
                Assert.False(driver.Find<TextBox>("_LoginTxBx").Enabled);
                Assert.False(driver.Find<TextBox>("_PasswordTxBx").Enabled);
                Assert.False(driver.Find<CheckBox>("_RememberPasswordChkBx").Enabled);
            }
        }

        [Fact]
        public void AuthenticationSwitchEnablesAndEmptiesLoginFields()
        {
            using (FormDriver driver = new FormDriver())
            {
                ComboBox authentication = driver.Find<ComboBox>("_AuthenticationTypeCmBx");
                TextBox login = driver.Find<TextBox>("_LoginTxBx");
                TextBox password = driver.Find<TextBox>("_PasswordTxBx");
                CheckBox remember = driver.Find<CheckBox>("_RememberPasswordChkBx");

                login.Text = "sa";
                password.Text = "secret";
                remember.Checked = true;
                // Switching to SQL Server Authentication enables the three fields and empties
                // whatever they held before.
                authentication.SelectedIndex = 1;
                Assert.Equal("SQL Server Authentication", authentication.Text);
                Assert.True(login.Enabled && password.Enabled && remember.Enabled);
                Assert.Equal(string.Empty, login.Text);
                Assert.Equal(string.Empty, password.Text);
                Assert.False(remember.Checked);

                // Going back to Windows Authentication disables the fields again; their contents
                // are not checked at this point.
                authentication.SelectedIndex = 0;
                Assert.False(login.Enabled || password.Enabled || remember.Enabled);
            }
        }
    }
}
