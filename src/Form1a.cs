/*
 * Shows the most recent backups of every database on a chosen SQL Server instance and marks
 * overdue ones in red. A click on the button checks the inputs, snapshots the form into a
 * Configuration, and runs one history query against msdb through GetData. GetData converts each
 * row into a BackupData in the shared BackupStatusResults list; FillGrid then turns that list into
 * a DataTable bound to the grid, and the list is cleared for the next run. While cells paint, the
 * threshold boxes decide which date cells get the red bar. Server names, authentication type and
 * login are kept in a list that is loaded from an XML file at startup and written back when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;

namespace BackupStatus
{
    public partial class Form1a : Form
    {
        #region Properties

        /// <summary>
        /// Parsed again on every read, and CellPainting reads it for each painted cell; empty or
        /// non-numeric text gives 0, which turns flagging off.
        /// </summary>
        private int RecentThreshold
        {
            get
            {
                int value;
                if (Int32.TryParse(_RecentThresholdTxBx.Text, out value))
                    return value;

                return 0;
            }
        }

        /// <summary>
        /// Same parsing as RecentThreshold but for the full-backup box; for example "abc" gives 0,
        /// "14" gives 14.
        /// </summary>
        private int RecentFullThreshold
        {
            get
            {
                int value;
                if (Int32.TryParse(_RecentFullThresholdTxBx.Text, out value))
                    return value;

                return 0;
            }
        }

        /// <summary>
        /// Returns one row per database with its latest backup date of any type, the type of that
        /// backup, and its latest full backup date. The left join from sysdatabases keeps databases
        /// that were never backed up, so their dates and type come back as NULL.
        /// </summary>
        private string _Query
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("use [msdb]");
                sb.AppendLine("select ");
                sb.AppendLine("    LastBackupQuery.DatabaseName ");
                sb.AppendLine("    ,LastBackupQuery.LastBackupDate ");
                sb.AppendLine("    ,BackupTypeQuery.LastBackupType ");
                sb.AppendLine("    ,LastFullBackupQuery.LastFullBackupDate ");
                sb.AppendLine("from ");
                sb.AppendLine("( ");
                sb.AppendLine("    select ");
                sb.AppendLine("        d.[name] as DatabaseName ");
                sb.AppendLine("        ,max(b.[backup_start_date]) as LastBackupDate ");
                sb.AppendLine("    from master.dbo.sysdatabases d ");
                // A database with no backupset rows still appears here, with a NULL max date.
                sb.AppendLine("    left join [dbo].[backupset] b ");
                sb.AppendLine("        on d.[name] = b.[database_name] ");
                sb.AppendLine("    group by d.[name] ");
                sb.AppendLine(") LastBackupQuery ");
                sb.AppendLine("left join ");
                sb.AppendLine("( ");
                sb.AppendLine("	select  ");
                sb.AppendLine("		b.[type] as LastBackupType ");
                sb.AppendLine("		, b.[database_name] ");
                sb.AppendLine("		, b.[backup_start_date] ");
                sb.AppendLine("	from [dbo].[backupset] b ");
                sb.AppendLine(") BackupTypeQuery ");
                // The type is found by matching the latest start date back to its backupset row
                // for the same database.
                sb.AppendLine("on (LastBackupQuery.DatabaseName = BackupTypeQuery.[database_name]) AND (LastBackupQuery.LastBackupDate = BackupTypeQuery.[backup_start_date]) ");
                sb.AppendLine("left join  ");
                sb.AppendLine("( ");
                sb.AppendLine("	select  ");
                sb.AppendLine("		d.[name] as DatabaseName ");
                sb.AppendLine("		,max(b.[backup_start_date]) as LastFullBackupDate ");
                sb.AppendLine("	from master.dbo.sysdatabases d ");
                sb.AppendLine("	left join [dbo].[backupset] b ");
                sb.AppendLine("		on d.[name] = b.[database_name] ");
                // Only type 'D' rows count as full backups; databases with none get no row here
                // and a NULL full date through the outer left join below.
                sb.AppendLine("	where b.[type] = 'D' ");
                sb.AppendLine("	group by d.[name] ");
                sb.AppendLine(") LastFullBackupQuery ");
                sb.AppendLine("on (LastBackupQuery.DatabaseName = LastFullBackupQuery.DatabaseName) ");

                return sb.ToString();
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Shared by Form1_Load and FillGrid; each assigns a new DataTable as its DataSource.
        /// </summary>
        private BindingSource _bindingSource = new BindingSource();
        /// <summary>
        /// Filled by LoadServerList before anything else touches it; other methods assume it is not
        /// null.
        /// </summary>
        private List<ServerInfo> servers;
        private string SettingsPath;
        private string ServersFile;
        /// <summary>
        /// False until the first successful click fills the grid; after that, column widths are
        /// restored instead of auto-sized.
        /// </summary>
        private bool FirstDataLoad;
        /// <summary>
        /// GetData appends to this list and the click handler clears it after the grid is filled,
        /// so results never carry over between runs.
        /// </summary>
        private List<BackupData> BackupStatusResults = new List<BackupData>();

        #endregion

        #region Constructors

        /// <summary>
        /// The order matters: SettingsPath must be set before ServersFile is built, and the list
        /// must be loaded before the combo box is filled from it.
        /// </summary>
        public Form1a()
        {
            InitializeComponent();
            this.Text = Constants.ProductName + " v" + Constants.VersionNumber;
            SettingsPath = GetSettingsPath();
            ServersFile = SettingsPath + @"\servers.xml";
            LoadServerList();
            LoadServersCmBx();
            MarketingPage1.InitialURL = Constants.MarketingUrl1;
            MarketingPage1.FallBackURL = System.Windows.Forms.Application.StartupPath + Constants.MarketingUrlFallBack1;
           MarketingPage1.Navigate(MarketingPage1.InitialURL);
            superTabItem1.Text = Constants.MarketingTabTitle1;
            MarketingPage2.InitialURL = Constants.MarketingUrl2;
            MarketingPage2.FallBackURL = System.Windows.Forms.Application.StartupPath + Constants.MarketingUrlFallBack2;
            MarketingPage2.Navigate(MarketingPage2.InitialURL);
            superTabItem2.Text = Constants.MarketingTabTitle2;
            MarketingBanner.InitialURL = Constants.MarketingBanner;
            MarketingBanner.FallBackURL = System.Windows.Forms.Application.StartupPath + Constants.MarketingBannerFallBack;
            MarketingBanner.Navigate(MarketingBanner.InitialURL);
            superTabItem4.Text = Constants.ProductName;


            // Moving from no selection to index 0 fires SelectedIndexChanged, which clears and
            // disables the login, password and remember controls.
            _AuthenticationTypeCmBx.SelectedIndex = 0;
            FirstDataLoad = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Appends one BackupData per returned row to BackupStatusResults and shows a message box
        /// on failure. Rows read before a failure stay in the list.
        /// </summary>
        private void GetData(Configuration config)
        {
            // The using block disposes the connection on every return path, including the early
            // returns in the catch blocks.
            using (SqlConnection conn = GetConnection(config))
            {
                try
                {
                    conn.Open();
                }
                catch (Exception e)
                {
                    MessageBox.Show(this, "Failed to connect to the target SQL instance: " + e.Message, "SQL Connection Failure", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                using (SqlCommand cmd = new SqlCommand(_Query, conn))
                {
                    // Allows up to 300 seconds for the query on servers with a long backup
                    // history.
                    cmd.CommandTimeout = 300;
                    try
                    {
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                BackupData backupData = new BackupData();
                                backupData.DatabaseName = dr.GetSqlString(0).ToString();
                                // A NULL column converts to the text "Null" through
                                // SqlDateTime.ToString, and the case-insensitive compare turns
                                // that into "Never".
                                string recentBackup = dr.GetSqlDateTime(1).ToString();
                                backupData.LastBackupDate = (string.Compare(recentBackup, "null", true) == 0) ? "Never" : recentBackup;


                                // The single-letter codes of msdb's backupset type are mapped to
                                // names; a NULL type converts to "Null" and so lands in the "n"
                                // branch as "Never".
                                string backupType = dr.GetSqlString(2).ToString();
                                if (backupType.StartsWith("d", StringComparison.CurrentCultureIgnoreCase))
                                    backupData.LastBackupType = "Full";
                                else if (backupType.StartsWith("i", StringComparison.CurrentCultureIgnoreCase))
                                    backupData.LastBackupType = "Differential";
                                else if (backupType.StartsWith("l", StringComparison.CurrentCultureIgnoreCase))
                                    backupData.LastBackupType = "Log";
                                else if (backupType.StartsWith("f", StringComparison.CurrentCultureIgnoreCase))
                                    backupData.LastBackupType = "File";
                                else if (backupType.StartsWith("g", StringComparison.CurrentCultureIgnoreCase))
                                    backupData.LastBackupType = "Differential File";
                                else if (backupType.StartsWith("p", StringComparison.CurrentCultureIgnoreCase))
                                    backupData.LastBackupType = "Partial";
                                else if (backupType.StartsWith("q", StringComparison.CurrentCultureIgnoreCase))
                                    backupData.LastBackupType = "Differential Partial";
                                else if (backupType.StartsWith("n", StringComparison.CurrentCultureIgnoreCase))
                                    backupData.LastBackupType = "Never";
                                else
                                    backupData.LastBackupType = "Unknown";

                                string recentFullBackup = dr.GetSqlDateTime(3).ToString();
                                backupData.LastFullBackupDate = (string.Compare(recentFullBackup, "null", true) == 0) ? "Never" : recentFullBackup;

                                // System databases are filtered here on the client, after the row
                                // is read, so the query itself always returns them.
                                if (config.IgnoreSystemDatabases)
                                {
                                    if ((string.Compare(backupData.DatabaseName, "master", true) == 0) || (string.Compare(backupData.DatabaseName, "model", true) == 0) || (string.Compare(backupData.DatabaseName, "msdb", true) == 0) || (string.Compare(backupData.DatabaseName, "tempdb", true) == 0) || (string.Compare(backupData.DatabaseName, "distribution", true) == 0))
                                        continue;
                                }

                                BackupStatusResults.Add(backupData);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(this, "Failed to read backup history: " + e.Message, "Failed to read backup history", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Updates every entry whose name matches case-insensitively, or appends a new one and adds
        /// it to the combo box. The password is stored only when Remember is checked; otherwise an
        /// empty string overwrites any saved one.
        /// </summary>
        private void MaintainServerList(Configuration config)
        {
            bool matched = false;

            foreach (ServerInfo server in servers)
            {
                if (string.Compare(server.ServerName, config.ServerName, true) == 0)
                {
                    server.AuthenticationType = config.AuthenticationType;
                    server.UserName = config.UserName;
                    server.Password = config.RememberPassword ? config.Password : string.Empty;
                    matched = true;
                }
            }

            if (!matched)
            {
                ServerInfo server = new ServerInfo();
                server.ServerName = config.ServerName;
                server.AuthenticationType = config.AuthenticationType;
                server.UserName = config.UserName;
                server.Password = config.RememberPassword ? config.Password : string.Empty;
                servers.Add(server);
                _ServerNameCmBx.Items.Add(server.ServerName);
            }
        }

        /// <summary>
        /// The caller owns and must dispose the returned connection. Windows authentication sets
        /// integrated security and leaves user and password out of the string.
        /// </summary>
        private SqlConnection GetConnection(Configuration config)
        {
            SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder();
            connectionString.DataSource = config.ServerName;
            connectionString.ApplicationName = Constants.ProductName;
            connectionString.WorkstationID = System.Environment.MachineName;
            connectionString.IntegratedSecurity = config.AuthenticationType == AuthenticationTypeEnum.WindowsAuthentication;
            if (!connectionString.IntegratedSecurity)
            {
                connectionString.UserID = config.UserName;
                connectionString.Password = config.Password;
            }

            return new SqlConnection(connectionString.ConnectionString);
        }

        /// <summary>
        /// Index 0 of the authentication box means Windows authentication and any other index means
        /// SQL Server authentication. The threshold fields come from the parsing properties, so
        /// invalid text becomes 0.
        /// </summary>
        private Configuration BuildConfig()
        {
            Configuration config = new Configuration();
            config.AuthenticationType = _AuthenticationTypeCmBx.SelectedIndex == 0 ? AuthenticationTypeEnum.WindowsAuthentication : AuthenticationTypeEnum.SQLServerAuthentication;
            config.FlagNoRecentBackup = _FlagNoRecentChkBx.Checked;
            config.FlagNoRecentFullBackup = _FlagNoRecentFullChkBx.Checked;
            config.IgnoreSystemDatabases = _IgnoreSystemChkBx.Checked;
            config.Password = _PasswordTxBx.Text;
            config.RecentBackupThreshold = RecentThreshold;
            config.RecentFullBackupThreshold = RecentFullThreshold;
            config.RememberPassword = _RememberPasswordChkBx.Checked;
            config.ServerName = _ServerNameCmBx.Text;
            config.UserName = _LoginTxBx.Text;
            return config;
        }

        /// <summary>
        /// Builds LocalApplicationData\Company\ProductName; the folder is created only when the
        /// list is saved.
        /// </summary>
        private string GetSettingsPath()
        {
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Constants.Company), Constants.ProductName);
        }

        /// <summary>
        /// Writes nothing for an empty list, so an existing file is left as it is. FileMode.Create
        /// replaces any older file completely.
        /// </summary>
        private void SaveServerList()
        {
            if (servers == null) return;
            if (servers.Count < 1) return;

            // verify directory exists
            if (!Directory.Exists(SettingsPath))
                Directory.CreateDirectory(SettingsPath);

            XmlSerializer ser = new XmlSerializer(typeof(List<ServerInfo>));
            using (FileStream fs = new FileStream(ServersFile, FileMode.Create))
            {
                ser.Serialize(fs, servers);
                fs.Close();
            }
        }

        /// <summary>
        /// A missing file gives an empty list; a file that does exist is deserialized as a whole,
        /// and any exception propagates to the constructor.
        /// </summary>
        private void LoadServerList()
        {
            if (File.Exists(ServersFile))
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<ServerInfo>));
                using (FileStream fs = new FileStream(ServersFile, FileMode.Open))
                {
                    servers = (List<ServerInfo>)ser.Deserialize(fs);
                    fs.Close();
                }
            }
            else
            {
                servers = new List<ServerInfo>();
            }
        }

        /// <summary>
        /// Only checks for an empty box while its flag is on; the Leave handler is what keeps
        /// non-integer text out.
        /// </summary>
        private bool ValidateRecentChkBx()
        {
            if ((_FlagNoRecentChkBx.Checked) && (string.IsNullOrEmpty(_RecentThresholdTxBx.Text)))
            {
                MessageBox.Show(this, "No threshold for recent backups.  Please enter # of days.", "Missing Threshold", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _RecentThresholdTxBx.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as ValidateRecentChkBx, applied to the full-backup flag and threshold.
        /// </summary>
        private bool ValidateRecentFullChkBx()
        {
            if ((_FlagNoRecentFullChkBx.Checked) && (string.IsNullOrEmpty(_RecentFullThresholdTxBx.Text)))
            {
                MessageBox.Show(this, "No threshold for recent full backups.  Please enter # of days.", "Missing Threshold", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _RecentFullThresholdTxBx.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The text is used rather than the selection, so a typed name that is not in the list is
        /// accepted.
        /// </summary>
        private bool ValidateServerName()
        {
            if (string.IsNullOrEmpty(_ServerNameCmBx.Text))
            {
                MessageBox.Show(this, "No server name specified.  Please enter or select a server.", "Missing Server Name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _ServerNameCmBx.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears the previous credentials so values from another server or mode are not carried
        /// over.
        /// </summary>
        private void switchToSQLAuthentication()
        {
            _LoginTxBx.Text = string.Empty;
            _LoginTxBx.Enabled = true;
            _PasswordTxBx.Text = string.Empty;
            _PasswordTxBx.Enabled = true;
            _RememberPasswordChkBx.Checked = false;
            _RememberPasswordChkBx.Enabled = true;
        }

        /// <summary>
        /// Clears and disables the credential controls, because integrated security ignores them.
        /// </summary>
        private void switchToWindowsAuthentication()
        {
            _LoginTxBx.Text = string.Empty;
            _LoginTxBx.Enabled = false;
            _PasswordTxBx.Text = string.Empty;
            _PasswordTxBx.Enabled = false;
            _RememberPasswordChkBx.Checked = false;
            _RememberPasswordChkBx.Enabled = false;
        }

        /// <summary>
        /// Entries with an empty name are skipped, so they stay in the saved list but never show in
        /// the box.
        /// </summary>
        private void LoadServersCmBx()
        {
            _ServerNameCmBx.Items.Clear();
            foreach (ServerInfo server in servers)
            {
                if (!string.IsNullOrEmpty(server.ServerName))
                {
                    _ServerNameCmBx.Items.Add(server.ServerName);
                }
            }
        }

        /// <summary>
        /// These column names are the contract with the Add*Column methods and with CellNeedsFlag,
        /// which look columns up by the same strings.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("DatabaseName", typeof(string));
            table.Columns.Add("LastBackup", typeof(string));
            table.Columns.Add("LastBackupType", typeof(string));
            table.Columns.Add("LastFullBackup", typeof(string));
            return table;
        }

        /// <summary>
        /// Every value is a string, including the dates, so sorting by those columns compares text.
        /// </summary>
        private DataTable CreateDataTableFromResults(List<BackupData> results)
        {
            DataTable table = CreateDataTable();
            foreach (BackupData data in results)
            {
                table.Rows.Add(data.DatabaseName, data.LastBackupDate, data.LastBackupType, data.LastFullBackupDate);
            }

            return table;
        }

        /// <summary>
        /// Runs only when columns exist; binding a DataTable auto-generates one grid column per
        /// table column.
        /// </summary>
        private void SetGridColumns()
        {
            if (dataGridViewX1 != null && dataGridViewX1.Columns.Count > 0)
            {
                AddGridColumns();
            }

            dataGridViewX1.Invalidate();
            dataGridViewX1.Refresh();
        }

        /// <summary>
        /// Hides every column first, so only the four named ones are shown, in display order 0 to
        /// 3.
        /// </summary>
        private void AddGridColumns()
        {
            int position = 0;
            foreach (DataGridViewColumn column in dataGridViewX1.Columns)
            {
                column.Visible = false;
            }
            dataGridViewX1.AllowUserToResizeColumns = true;

            AddDatabaseColumn(60, position++, DataGridViewAutoSizeColumnMode.NotSet);
            AddLastBackupColumn(60, position++, DataGridViewAutoSizeColumnMode.NotSet);
            AddLastBackupTypeColumn(60, position++, DataGridViewAutoSizeColumnMode.NotSet);
            AddLastFullBackupColumn(60, position++, DataGridViewAutoSizeColumnMode.NotSet);
        }

        /// <summary>
        /// Does nothing if the column is absent; MinimumWidth bounds how far the user can narrow
        /// it.
        /// </summary>
        private void AddDatabaseColumn(int width, int displayIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
        {
            if (dataGridViewX1.Columns.Contains("DatabaseName"))
            {
                int index = dataGridViewX1.Columns["DatabaseName"].Index;
                dataGridViewX1.Columns[index].Visible = true;
                dataGridViewX1.Columns[index].DisplayIndex = displayIndex;
                dataGridViewX1.Columns[index].Width = width;
                dataGridViewX1.Columns[index].MinimumWidth = 20;
                dataGridViewX1.Columns[index].HeaderText = "Database";
                dataGridViewX1.Columns[index].ToolTipText = "Database Name";
                dataGridViewX1.Columns[index].ReadOnly = true;
            }
        }

        private void AddLastBackupColumn(int width, int displayIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
        {
            if (dataGridViewX1.Columns.Contains("LastBackup"))
            {
                int index = dataGridViewX1.Columns["LastBackup"].Index;
                dataGridViewX1.Columns[index].Visible = true;
                dataGridViewX1.Columns[index].DisplayIndex = displayIndex;
                dataGridViewX1.Columns[index].Width = width;
                dataGridViewX1.Columns[index].MinimumWidth = 125;
                dataGridViewX1.Columns[index].HeaderText = "Last Backup Date";
                dataGridViewX1.Columns[index].ToolTipText = "Date of the most recent backup";
                dataGridViewX1.Columns[index].ReadOnly = true;
                dataGridViewX1.Columns[index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        private void AddLastBackupTypeColumn(int width, int displayIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
        {
            if (dataGridViewX1.Columns.Contains("LastBackupType"))
            {
                int index = dataGridViewX1.Columns["LastBackupType"].Index;
                dataGridViewX1.Columns[index].Visible = true;
                dataGridViewX1.Columns[index].DisplayIndex = displayIndex;
                dataGridViewX1.Columns[index].Width = width;
                dataGridViewX1.Columns[index].MinimumWidth = 100;
                dataGridViewX1.Columns[index].HeaderText = "Backup Type";
                dataGridViewX1.Columns[index].ToolTipText = "Backup type of the most recent backup";
                dataGridViewX1.Columns[index].ReadOnly = true;
                dataGridViewX1.Columns[index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        private void AddLastFullBackupColumn(int width, int displayIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
        {
            if (dataGridViewX1.Columns.Contains("LastFullBackup"))
            {
                int index = dataGridViewX1.Columns["LastFullBackup"].Index;
                dataGridViewX1.Columns[index].Visible = true;
                dataGridViewX1.Columns[index].DisplayIndex = displayIndex;
                dataGridViewX1.Columns[index].Width = width;
                dataGridViewX1.Columns[index].MinimumWidth = 140;
                dataGridViewX1.Columns[index].HeaderText = "Last Full Backup Date";
                dataGridViewX1.Columns[index].ToolTipText = "Date of the most recent FULL backup";
                dataGridViewX1.Columns[index].ReadOnly = true;
                dataGridViewX1.Columns[index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Fills the cell inset by 2 px with a background colour and then a bar whose width is
        /// percent times the inner width. For example, a 125 px cell at percent 1 gives a 121 px
        /// bar, and any positive percent shows at least 2 px. Colours come from how percent falls
        /// against the two thresholds; out-of-range percent is drawn blue.
        /// </summary>
        private void DrawBar(bool rowSelected, DataGridViewCellPaintingEventArgs e, double percent, double redThreshold, double greenThreshold)
        {
            int percentWidth = 0;
            if ((percent > 0) && (percent <= 1))
            {
                percentWidth = (int)(((e.CellBounds.Width - 4) * percent));
                percentWidth = percentWidth < 2 ? 2 : percentWidth;
            }

            Rectangle bar = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y + 2, percentWidth, e.CellBounds.Height - 4);
            Rectangle rect = e.CellBounds;
            rect.Inflate(-2, -2);

            Color bgColor = Color.FromArgb(255, 255, 200);
            Color barColor = Color.Yellow;

            // The exact 1/0, 1/1 and 0/1 threshold pairs force a single colour whatever the
            // percent; FlagCurrentCell uses 1/0, which always gives red.
            if ((percent < 0 || percent > 1))
            {
                barColor = Color.Blue;
                bgColor = Color.FromArgb(200, 200, 255);
            }
            else if (redThreshold == 1 && greenThreshold == 0)
            {
                barColor = Color.Red;
                bgColor = Color.FromArgb(255, 200, 200);
            }
            else if (redThreshold == 1 && greenThreshold == 1)
            {
                bgColor = Color.FromArgb(255, 255, 200);
                barColor = Color.Yellow;
            }
            else if (redThreshold == 0 && greenThreshold == 1)
            {
                barColor = Color.LimeGreen;
                bgColor = Color.FromArgb(200, 255, 200);
            }
            else if (redThreshold < greenThreshold)
            {
                if (percent <= redThreshold)
                {
                    barColor = Color.Red;
                    bgColor = Color.FromArgb(255, 200, 200);
                }
                else if ((percent >= greenThreshold) && (percent >= 0))
                {
                    barColor = Color.LimeGreen;
                    bgColor = Color.FromArgb(200, 255, 200);
                }
            }
            else
            {
                if (percent >= redThreshold)
                {
                    barColor = Color.Red;
                    bgColor = Color.FromArgb(255, 200, 200);
                }
                else if ((percent <= greenThreshold) && (percent >= 0))
                {
                    barColor = Color.LimeGreen;
                    bgColor = Color.FromArgb(200, 255, 200);
                }
            }

            Color penColor;
            if (rowSelected)
                penColor = e.CellStyle.BackColor;
            else
                penColor = e.CellStyle.BackColor;

            using (Brush BarBrush = new SolidBrush(barColor))
            using (Brush penBrush = new SolidBrush(penColor))
            using (Brush bgBrush = new SolidBrush(bgColor))
            {
                // draw cell background
                e.Graphics.FillRectangle(bgBrush, rect);

                // Draw percentage bar
                e.Graphics.FillRectangle(BarBrush, bar);

                // The silver top and left lines and the darker, thicker bottom and right lines
                // give the cell a raised edge.
                using (Pen penBorder = new Pen(Color.Silver))
                {
                    penBorder.Width = 1;
                    e.Graphics.DrawLine(penBorder, rect.Left, rect.Top - 1, rect.Right, rect.Top - 1);
                    e.Graphics.DrawLine(penBorder, rect.Left, rect.Top - 1, rect.Left, rect.Bottom - 1);

                    penBorder.Color = Color.LightSlateGray;
                    penBorder.Width = 2;
                    e.Graphics.DrawLine(penBorder, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                    e.Graphics.DrawLine(penBorder, rect.Right, rect.Bottom - 1, rect.Right, rect.Top);
                }
            }
        }

        /// <summary>
        /// Needs the columns to exist before sorting; Columns[0] is DatabaseName because generated
        /// columns follow the DataTable column order.
        /// </summary>
        private void FillGrid()
        {
            _bindingSource.DataSource = CreateDataTableFromResults(BackupStatusResults);

            dataGridViewX1.DataSource = this._bindingSource;
            SetGridColumns();

            dataGridViewX1.Sort(dataGridViewX1.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Paints the standard parts except content, draws a full red bar, then paints the text in
        /// white over it. Handled = true stops the grid from painting the cell again over the bar.
        /// </summary>
        private void FlagCurrentCell(DataGridViewCellPaintingEventArgs e)
        {
            e.CellStyle.SelectionBackColor = Color.FromArgb(255, 210, 0);
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background |
                DataGridViewPaintParts.Border |
                DataGridViewPaintParts.ContentBackground |
                DataGridViewPaintParts.ErrorIcon |
                DataGridViewPaintParts.Focus |
                DataGridViewPaintParts.SelectionBackground);

            DrawBar(dataGridViewX1.Rows[e.RowIndex].Selected, e, 1, 1, 0);
            e.CellStyle.ForeColor = Color.White;
            e.CellStyle.SelectionForeColor = Color.White;
            e.PaintContent(e.CellBounds);
            e.Handled = true;

        }

        /// <summary>
        /// True for a body cell in the named column whose date is older than now minus threshold
        /// days, or whose text is "never" (case-insensitive). For example, with threshold 7, a date
        /// 10 days ago is flagged and one 3 days ago is not. Text that cannot be parsed as a date
        /// and is not "never" is never flagged.
        /// </summary>
        private bool CellNeedsFlag(DataGridViewCellPaintingEventArgs e, string columnName, int threshold)
        {
            if (dataGridViewX1.Columns[columnName].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                DateTime daysBack = DateTime.Now.Subtract(new TimeSpan(threshold, 0, 0, 0));
                DateTime svalue;
                if (!DateTime.TryParse(e.Value.ToString(), out svalue))
                {
                    return string.Compare(e.Value.ToString(), "never", true) == 0;
                }
                else
                {
                    return svalue.CompareTo(daysBack) < 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Needs at least four columns, which Form1_Load guarantees by binding an empty table
        /// before any click.
        /// </summary>
        private int[] SaveColumnWidths()
        {
            int[] saveWidth = new int[4];
            saveWidth[0] = this.dataGridViewX1.Columns[0].Width; // database
            saveWidth[1] = this.dataGridViewX1.Columns[1].Width; // last backup
            saveWidth[2] = this.dataGridViewX1.Columns[2].Width; // last type
            saveWidth[3] = this.dataGridViewX1.Columns[3].Width; //full backup
            return saveWidth;
        }

        /// <summary>
        /// Indices refer to collection order, not display order, so reordered columns keep their
        /// own widths.
        /// </summary>
        private void RestoreColumnWidth(int[] ColumnWidthArray)
        {
            this.dataGridViewX1.Columns[0].Width = ColumnWidthArray[0];
            this.dataGridViewX1.Columns[1].Width = ColumnWidthArray[1];
            this.dataGridViewX1.Columns[2].Width = ColumnWidthArray[2];
            this.dataGridViewX1.Columns[3].Width = ColumnWidthArray[3];
        }

        #endregion

        #region Event Handlers

        private void labelItem2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Constants.UserVoiceLink);
        }

        /// <summary>
        /// Empty text is allowed here; the click validators reject it only when the matching flag
        /// is checked. For other text, anything int.TryParse rejects, such as "5.5", is cleared and
        /// focus is returned.
        /// </summary>
        private void _RecentThresholdTxBx_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null) return;
            if (string.IsNullOrEmpty(tb.Text)) return;

            int value;
            if (!int.TryParse(tb.Text, out value))
            {
                MessageBox.Show(this, "Please enter an integer.", "Invalid # of days", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tb.Text = string.Empty;
                tb.Focus();
            }
        }

        /// <summary>
        /// Same rule as _RecentThresholdTxBx_Leave, for the full-backup threshold box.
        /// </summary>
        private void _RecentFullThresholdTxBx_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null) return;
            if (string.IsNullOrEmpty(tb.Text)) return;

            int value;
            if (!int.TryParse(tb.Text, out value))
            {
                MessageBox.Show(this, "Please enter an integer.", "Invalid # of days", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tb.Text = string.Empty;
                tb.Focus();
            }
        }

        /// <summary>
        /// Any index other than 1, including none, falls back to Windows authentication.
        /// </summary>
        private void _AuthenticationTypeCmBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_AuthenticationTypeCmBx.SelectedIndex == 1)
            {
                // sql server auth is selected
                switchToSQLAuthentication();
            }
            else
            {
                switchToWindowsAuthentication();
            }
        }

        /// <summary>
        /// Runs for every painted cell, headers included, and each check is limited to its own
        /// column by CellNeedsFlag. A threshold of 0 or less turns its check off.
        /// </summary>
        private void dataGridViewX1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (_FlagNoRecentChkBx.Checked && RecentThreshold > 0)
            {
                if (CellNeedsFlag(e, "LastBackup", RecentThreshold))
                    FlagCurrentCell(e);
            }

            if (_FlagNoRecentFullChkBx.Checked && RecentFullThreshold > 0)
            {
                if (CellNeedsFlag(e, "LastFullBackup", RecentFullThreshold))
                    FlagCurrentCell(e);
            }
        }

        /// <summary>
        /// Binding an empty table here creates the four columns up front, so SaveColumnWidths can
        /// index them before the first query.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            _bindingSource.DataSource = CreateDataTable();

            dataGridViewX1.DataSource = this._bindingSource;
            SetGridColumns();
            dataGridViewX1.AutoResizeColumns();
        }

        /// <summary>
        /// Validators stop the first time one fails. Widths are saved before FillGrid rebinds the
        /// grid, because a new DataSource generates new columns.
        /// </summary>
        private void buttonGetBackupStatus_Click(object sender, EventArgs e)
        {
            if (!ValidateRecentChkBx())
                return;
            if (!ValidateRecentFullChkBx())
                return;
            if (!ValidateServerName())
                return;

            Configuration config = BuildConfig();
            int[] ColumnWidthArray = SaveColumnWidths();

            GetData(config);

            FillGrid();
            if (FirstDataLoad) // if it isn't the first data load, restore column widths.
                RestoreColumnWidth(ColumnWidthArray);
            else // if first data laod, autosize columns
            {
                dataGridViewX1.AutoResizeColumns();
                FirstDataLoad = true;
            }
            // Clearing after the grid has its own DataTable copy keeps the next GetData from
            // appending to old rows.
            BackupStatusResults.Clear();

            // Runs whether or not GetData succeeded, so any validated server name is remembered.
            MaintainServerList(config);
        }

        /// <summary>
        /// The only point where the server list is persisted; changes are lost if the process ends
        /// without closing the form.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveServerList();
        }


        /// <summary>
        /// F1 opens the same link as the help label.
        /// </summary>
        private void Form1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            labelItem2_Click(sender,hlpevent);
        }

        /// <summary>
        /// The authentication index is set first because its change handler clears login and
        /// password; filling them afterwards keeps the saved values. Remember is shown as checked
        /// exactly when a password was saved.
        /// </summary>
        private void _ServerNameCmBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            string serverName = _ServerNameCmBx.SelectedItem as string;
            if (string.IsNullOrEmpty(serverName)) return;

            foreach (ServerInfo server in servers)
            {
                if (string.Compare(server.ServerName, serverName, true) == 0)
                {
                    _AuthenticationTypeCmBx.SelectedIndex = server.AuthenticationType == AuthenticationTypeEnum.WindowsAuthentication ? 0 : 1;
                    _LoginTxBx.Text = server.UserName;
                    _PasswordTxBx.Text = server.Password;
                    _RememberPasswordChkBx.Checked = !string.IsNullOrEmpty(_PasswordTxBx.Text);
                }
            }
        }

        /// <summary>
        /// Typing a name clears the password so one saved for a selected server is not sent to a
        /// different name.
        /// </summary>
        private void _ServerNameCmBx_TextUpdate(object sender, EventArgs e)
        {
            _PasswordTxBx.Clear();
            _RememberPasswordChkBx.Checked = false;
        }

        #endregion
    }
}
