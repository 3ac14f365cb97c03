/*
 * Opens the main form on a settings folder of its own and works it by control name, so tests can
 * fill fields, press the query button and catch the message boxes that open. The constructor sets
 * the data-folder environment variable before the form is built. ServerHistoryTests passes one
 * folder to two drivers in turn to see what the first form saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BackupStatus;

namespace BackupStatus.Tests
{
    // Opens Form1a as Program does, on a settings folder of its own, and works its controls.
    public sealed class FormDriver : IDisposable
    {
        public Form1a Form { get; private set; }

        public FormDriver() : this(NewSettingsFolder())
        {
        }

        public FormDriver(string settingsFolder)
        {
            // Set before the form is constructed so that its settings go under this folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", settingsFolder);
            this.Form = new Form1a();
            this.Form.Show();
            // Processes the messages queued by showing the form before a test touches its
            // controls.
            Application.DoEvents();
        }

        public static string NewSettingsFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BackupStatusTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches nested containers and takes the first match; a missing name throws at the
            // indexer, and a wrong type throws at the cast.
            return (T)this.Form.Controls.Find(name, true)[0];
        }

        public DataGridView Grid
        {
            get { return this.Find<DataGridView>("dataGridViewX1"); }
        }

        public void UseServer(string server, string login, string password, bool remember)
        {
            this.Find<ComboBox>("_ServerNameCmBx").Text = server;
            // Index 1 is SQL Server Authentication, which enables the login fields.
            this.Find<ComboBox>("_AuthenticationTypeCmBx").SelectedIndex = 1;
            this.Find<TextBox>("_LoginTxBx").Text = login;
            this.Find<TextBox>("_PasswordTxBx").Text = password;
            this.Find<CheckBox>("_RememberPasswordChkBx").Checked = remember;
        }

        // Presses "Get Backup Status"; returns the caption of the message box that opened, or null.
        public string GetBackupStatus()
        {
            return CloseMessageBox(() => this.Find<Button>("buttonGetBackupStatus").PerformClick());
        }

        // Runs an action that may open a message box, closes the box and returns its caption.
        public static string CloseMessageBox(Action action)
        {
            string caption = null;
            // A Windows Forms timer ticks on this thread, and the modal loop of a message box
            // opened inside action still dispatches those ticks, so the box can be found and
            // closed.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // Any open form other than the main one is taken to be the message box.
                        if (!(open is Form1a))
                        {
                            caption = open.Text;
                            timer.Stop();
                            open.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                action();
                // If no box opened, action has already returned and caption stays null; disposing
                // the timer stops it.
                Application.DoEvents();
            }
            return caption;
        }

        public void Dispose()
        {
            this.Form.Dispose();
        }
    }
}
