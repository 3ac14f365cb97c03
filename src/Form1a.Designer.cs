namespace BackupStatus
{
    partial class Form1a
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1a));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.MarketingPage1 = new WebBrowser2();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonGetBackupStatus = new DevComponents.DotNetBar.ButtonX();
            this._IgnoreSystemChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._RecentFullThresholdTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._FlagNoRecentFullChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._RecentThresholdTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._FlagNoRecentChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._RememberPasswordChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._PasswordTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._LoginTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._AuthenticationTypeCmBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this._ServerNameCmBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.MarketingBanner = new WebBrowser2();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.MarketingPage2 = new WebBrowser2();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.superTabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.superTabControlPanel4);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(744, 601);
            this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.TabIndex = 0;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem4,
            this.superTabItem1,
            this.superTabItem2,
            this.labelItem1,
            this.labelItem2});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.OneNote2007;
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.MarketingPage1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(744, 601);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // MarketingPage1
            // 
            this.MarketingPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MarketingPage1.FallBackURL = null;
            this.MarketingPage1.ForceLocalNavigation = false;
            this.MarketingPage1.InitialURL = null;
            this.MarketingPage1.Location = new System.Drawing.Point(0, 0);
            this.MarketingPage1.MinimumSize = new System.Drawing.Size(20, 20);
            this.MarketingPage1.Name = "MarketingPage1";
            this.MarketingPage1.ScrollBarsEnabled = false;
            this.MarketingPage1.Size = new System.Drawing.Size(744, 601);
            this.MarketingPage1.TabIndex = 0;
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "superTabItem1";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.splitContainer1);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 23);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(744, 578);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.buttonGetBackupStatus);
            this.splitContainer1.Panel1.Controls.Add(this._IgnoreSystemChkBx);
            this.splitContainer1.Panel1.Controls.Add(this._RecentFullThresholdTxBx);
            this.splitContainer1.Panel1.Controls.Add(this._FlagNoRecentFullChkBx);
            this.splitContainer1.Panel1.Controls.Add(this._RecentThresholdTxBx);
            this.splitContainer1.Panel1.Controls.Add(this._FlagNoRecentChkBx);
            this.splitContainer1.Panel1.Controls.Add(this._RememberPasswordChkBx);
            this.splitContainer1.Panel1.Controls.Add(this._PasswordTxBx);
            this.splitContainer1.Panel1.Controls.Add(this._LoginTxBx);
            this.splitContainer1.Panel1.Controls.Add(this._AuthenticationTypeCmBx);
            this.splitContainer1.Panel1.Controls.Add(this.labelX4);
            this.splitContainer1.Panel1.Controls.Add(this.labelX3);
            this.splitContainer1.Panel1.Controls.Add(this.labelX2);
            this.splitContainer1.Panel1.Controls.Add(this.labelX1);
            this.splitContainer1.Panel1.Controls.Add(this._ServerNameCmBx);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.MarketingBanner);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewX1);
            this.splitContainer1.Size = new System.Drawing.Size(744, 578);
            this.splitContainer1.SplitterDistance = 148;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // buttonGetBackupStatus
            // 
            this.buttonGetBackupStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonGetBackupStatus.BackColor = System.Drawing.Color.White;
            this.buttonGetBackupStatus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonGetBackupStatus.Image = ((System.Drawing.Image)(resources.GetObject("buttonGetBackupStatus.Image")));
            this.buttonGetBackupStatus.Location = new System.Drawing.Point(433, 94);
            this.buttonGetBackupStatus.Name = "buttonGetBackupStatus";
            this.buttonGetBackupStatus.Size = new System.Drawing.Size(191, 46);
            this.buttonGetBackupStatus.TabIndex = 17;
            this.buttonGetBackupStatus.Text = "Get Backup Status";
            this.buttonGetBackupStatus.Click += new System.EventHandler(this.buttonGetBackupStatus_Click);
            // 
            // _IgnoreSystemChkBx
            // 
            this._IgnoreSystemChkBx.AutoSize = true;
            this._IgnoreSystemChkBx.BackgroundStyle.Class = "";
            this._IgnoreSystemChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._IgnoreSystemChkBx.Location = new System.Drawing.Point(350, 73);
            this._IgnoreSystemChkBx.Name = "_IgnoreSystemChkBx";
            this._IgnoreSystemChkBx.Size = new System.Drawing.Size(145, 15);
            this._IgnoreSystemChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._IgnoreSystemChkBx.TabIndex = 15;
            this._IgnoreSystemChkBx.Text = "Ignore system databases";
            // 
            // _RecentFullThresholdTxBx
            // 
            this._RecentFullThresholdTxBx.Border.Class = "TextBoxBorder";
            this._RecentFullThresholdTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._RecentFullThresholdTxBx.Location = new System.Drawing.Point(591, 46);
            this._RecentFullThresholdTxBx.Name = "_RecentFullThresholdTxBx";
            this._RecentFullThresholdTxBx.Size = new System.Drawing.Size(102, 20);
            this._RecentFullThresholdTxBx.TabIndex = 14;
            this._RecentFullThresholdTxBx.WatermarkText = "# of days";
            this._RecentFullThresholdTxBx.Leave += new System.EventHandler(this._RecentFullThresholdTxBx_Leave);
            // 
            // _FlagNoRecentFullChkBx
            // 
            this._FlagNoRecentFullChkBx.AutoSize = true;
            this._FlagNoRecentFullChkBx.BackgroundStyle.Class = "";
            this._FlagNoRecentFullChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FlagNoRecentFullChkBx.Location = new System.Drawing.Point(350, 46);
            this._FlagNoRecentFullChkBx.Name = "_FlagNoRecentFullChkBx";
            this._FlagNoRecentFullChkBx.Size = new System.Drawing.Size(237, 15);
            this._FlagNoRecentFullChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._FlagNoRecentFullChkBx.TabIndex = 13;
            this._FlagNoRecentFullChkBx.Text = "Flag databases with no recent FULL backup";
            // 
            // _RecentThresholdTxBx
            // 
            this._RecentThresholdTxBx.Border.Class = "TextBoxBorder";
            this._RecentThresholdTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._RecentThresholdTxBx.Location = new System.Drawing.Point(591, 17);
            this._RecentThresholdTxBx.Name = "_RecentThresholdTxBx";
            this._RecentThresholdTxBx.Size = new System.Drawing.Size(102, 20);
            this._RecentThresholdTxBx.TabIndex = 12;
            this._RecentThresholdTxBx.WatermarkText = "# of days";
            this._RecentThresholdTxBx.Leave += new System.EventHandler(this._RecentThresholdTxBx_Leave);
            // 
            // _FlagNoRecentChkBx
            // 
            this._FlagNoRecentChkBx.AutoSize = true;
            this._FlagNoRecentChkBx.BackgroundStyle.Class = "";
            this._FlagNoRecentChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FlagNoRecentChkBx.Location = new System.Drawing.Point(350, 17);
            this._FlagNoRecentChkBx.Name = "_FlagNoRecentChkBx";
            this._FlagNoRecentChkBx.Size = new System.Drawing.Size(207, 15);
            this._FlagNoRecentChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._FlagNoRecentChkBx.TabIndex = 11;
            this._FlagNoRecentChkBx.Text = "Flag databases with no recent backup";
            // 
            // _RememberPasswordChkBx
            // 
            this._RememberPasswordChkBx.BackgroundStyle.Class = "";
            this._RememberPasswordChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._RememberPasswordChkBx.Enabled = false;
            this._RememberPasswordChkBx.Location = new System.Drawing.Point(131, 120);
            this._RememberPasswordChkBx.Name = "_RememberPasswordChkBx";
            this._RememberPasswordChkBx.Size = new System.Drawing.Size(191, 23);
            this._RememberPasswordChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._RememberPasswordChkBx.TabIndex = 9;
            this._RememberPasswordChkBx.Text = "Remember username / password";
            // 
            // _PasswordTxBx
            // 
            this._PasswordTxBx.Border.Class = "TextBoxBorder";
            this._PasswordTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._PasswordTxBx.Enabled = false;
            this._PasswordTxBx.Location = new System.Drawing.Point(131, 97);
            this._PasswordTxBx.Name = "_PasswordTxBx";
            this._PasswordTxBx.PasswordChar = '*';
            this._PasswordTxBx.Size = new System.Drawing.Size(191, 20);
            this._PasswordTxBx.TabIndex = 8;
            this._PasswordTxBx.WatermarkText = "Enter your password";
            // 
            // _LoginTxBx
            // 
            this._LoginTxBx.Border.Class = "TextBoxBorder";
            this._LoginTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._LoginTxBx.Enabled = false;
            this._LoginTxBx.Location = new System.Drawing.Point(131, 68);
            this._LoginTxBx.Name = "_LoginTxBx";
            this._LoginTxBx.Size = new System.Drawing.Size(191, 20);
            this._LoginTxBx.TabIndex = 7;
            this._LoginTxBx.WatermarkText = "Enter your login";
            // 
            // _AuthenticationTypeCmBx
            // 
            this._AuthenticationTypeCmBx.DisplayMember = "Text";
            this._AuthenticationTypeCmBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._AuthenticationTypeCmBx.DropDownHeight = 120;
            this._AuthenticationTypeCmBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._AuthenticationTypeCmBx.DropDownWidth = 185;
            this._AuthenticationTypeCmBx.IntegralHeight = false;
            this._AuthenticationTypeCmBx.ItemHeight = 15;
            this._AuthenticationTypeCmBx.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this._AuthenticationTypeCmBx.Location = new System.Drawing.Point(114, 38);
            this._AuthenticationTypeCmBx.Name = "_AuthenticationTypeCmBx";
            this._AuthenticationTypeCmBx.Size = new System.Drawing.Size(208, 21);
            this._AuthenticationTypeCmBx.TabIndex = 6;
            this._AuthenticationTypeCmBx.SelectedIndexChanged += new System.EventHandler(this._AuthenticationTypeCmBx_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Windows Authentication";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "SQL Server Authentication";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(50, 94);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 23);
            this.labelX4.TabIndex = 5;
            this.labelX4.Text = "Password";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(50, 65);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 23);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "Login";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(33, 38);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "Authentication";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(33, 9);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "Server Name";
            // 
            // _ServerNameCmBx
            // 
            this._ServerNameCmBx.DisplayMember = "Text";
            this._ServerNameCmBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._ServerNameCmBx.DropDownHeight = 120;
            this._ServerNameCmBx.DropDownWidth = 185;
            this._ServerNameCmBx.IntegralHeight = false;
            this._ServerNameCmBx.ItemHeight = 15;
            this._ServerNameCmBx.Location = new System.Drawing.Point(114, 11);
            this._ServerNameCmBx.Name = "_ServerNameCmBx";
            this._ServerNameCmBx.Size = new System.Drawing.Size(208, 21);
            this._ServerNameCmBx.TabIndex = 1;
            this._ServerNameCmBx.WatermarkText = "Enter or select a SQL instance";
            this._ServerNameCmBx.SelectedIndexChanged += new System.EventHandler(this._ServerNameCmBx_SelectedIndexChanged);
            this._ServerNameCmBx.TextUpdate += new System.EventHandler(this._ServerNameCmBx_TextUpdate);
            // 
            // MarketingBanner
            // 
            this.MarketingBanner.FallBackURL = null;
            this.MarketingBanner.ForceLocalNavigation = false;
            this.MarketingBanner.InitialURL = null;
            this.MarketingBanner.Location = new System.Drawing.Point(2, 326);
            this.MarketingBanner.MinimumSize = new System.Drawing.Size(20, 20);
            this.MarketingBanner.Name = "MarketingBanner";
            this.MarketingBanner.ScrollBarsEnabled = false;
            this.MarketingBanner.Size = new System.Drawing.Size(740, 100);
            this.MarketingBanner.TabIndex = 0;
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.dataGridViewX1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.HighlightSelectedColumnHeaders = false;
            this.dataGridViewX1.Location = new System.Drawing.Point(2, 0);
            this.dataGridViewX1.Name = "dataGridViewX1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(740, 326);
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewX1_CellPainting);
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "superTabItem4";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.MarketingPage2);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(744, 601);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // MarketingPage2
            // 
            this.MarketingPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MarketingPage2.FallBackURL = null;
            this.MarketingPage2.ForceLocalNavigation = false;
            this.MarketingPage2.InitialURL = null;
            this.MarketingPage2.Location = new System.Drawing.Point(0, 0);
            this.MarketingPage2.MinimumSize = new System.Drawing.Size(20, 20);
            this.MarketingPage2.Name = "MarketingPage2";
            this.MarketingPage2.Size = new System.Drawing.Size(744, 601);
            this.MarketingPage2.TabIndex = 0;
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "superTabItem2";
            // 
            // labelItem1
            // 
            this.labelItem1.Image = ((System.Drawing.Image)(resources.GetObject("labelItem1.Image")));
            this.labelItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.labelItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Width = 325;
            // 
            // labelItem2
            // 
            this.labelItem2.Image = global::BackupStatus.Properties.Resources.help2;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Click += new System.EventHandler(this.labelItem2_Click);
            // 
            // Form1a
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 601);
            this.Controls.Add(this.superTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1a";
            this.Text = "{0}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form1_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.superTabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx _ServerNameCmBx;
        private DevComponents.DotNetBar.Controls.ComboBoxEx _AuthenticationTypeCmBx;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX _LoginTxBx;
        private DevComponents.DotNetBar.Controls.TextBoxX _PasswordTxBx;
        private DevComponents.DotNetBar.Controls.CheckBoxX _RememberPasswordChkBx;
        private DevComponents.DotNetBar.Controls.CheckBoxX _FlagNoRecentChkBx;
        private DevComponents.DotNetBar.Controls.CheckBoxX _IgnoreSystemChkBx;
        private DevComponents.DotNetBar.Controls.TextBoxX _RecentFullThresholdTxBx;
        private DevComponents.DotNetBar.Controls.CheckBoxX _FlagNoRecentFullChkBx;
        private DevComponents.DotNetBar.Controls.TextBoxX _RecentThresholdTxBx;
        private DevComponents.DotNetBar.ButtonX buttonGetBackupStatus;
        private WebBrowser2 MarketingPage1;
        private WebBrowser2 MarketingPage2;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private WebBrowser2 MarketingBanner;
    }
}
