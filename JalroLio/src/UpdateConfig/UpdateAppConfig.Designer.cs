namespace UpdateConfig
{
    public partial class UpdateAppConfig : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateAppConfig));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundSampling = new System.ComponentModel.BackgroundWorker();
            this.sTabConfig = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.gpEmail = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnConfigEmail = new DevComponents.DotNetBar.ButtonX();
            this.chkEnableSSl = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnMailConfig = new DevComponents.DotNetBar.ButtonX();
            this.txtMailto = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkMailDefcredential = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblMailfrom = new DevComponents.DotNetBar.LabelX();
            this.lblmailTo = new DevComponents.DotNetBar.LabelX();
            this.txtMailPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMailPort = new DevComponents.DotNetBar.LabelX();
            this.txtMailPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMailFrom = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMailUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMailUserPwd = new DevComponents.DotNetBar.LabelX();
            this.lblMailHost = new DevComponents.DotNetBar.LabelX();
            this.txtMailHost = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMailUserName = new DevComponents.DotNetBar.LabelX();
            this.config2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grpServiceGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkFENROTORAutoChartService = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFENROTORSamplingService = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFENROTORFlexReportService = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.btntestService = new DevComponents.DotNetBar.ButtonX();
            this.btnStopService = new DevComponents.DotNetBar.ButtonX();
            this.btnTestConnection = new DevComponents.DotNetBar.ButtonX();
            this.btnStartService = new DevComponents.DotNetBar.ButtonX();
            this.btnConfigure = new DevComponents.DotNetBar.ButtonX();
            this.GrpSql = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnConnectServer = new DevComponents.DotNetBar.ButtonX();
            this.btnRefreshServer = new DevComponents.DotNetBar.ButtonX();
            this.txtUserID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.lblUserId = new DevComponents.DotNetBar.LabelX();
            this.cmbDBName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbDataServer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDatabaseName = new DevComponents.DotNetBar.LabelX();
            this.lblFlexDBServer = new DevComponents.DotNetBar.LabelX();
            this.lblAuthentication = new DevComponents.DotNetBar.LabelX();
            this.optSQL = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.OptWindows = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnSamplingAllRecord = new DevComponents.DotNetBar.ButtonX();
            this.itemProgressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnStopSampling = new DevComponents.DotNetBar.ButtonX();
            this.cmbInterval = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            this.comboItem25 = new DevComponents.Editors.ComboItem();
            this.comboItem26 = new DevComponents.Editors.ComboItem();
            this.comboItem27 = new DevComponents.Editors.ComboItem();
            this.comboItem28 = new DevComponents.Editors.ComboItem();
            this.comboItem29 = new DevComponents.Editors.ComboItem();
            this.comboItem30 = new DevComponents.Editors.ComboItem();
            this.comboItem31 = new DevComponents.Editors.ComboItem();
            this.comboItem32 = new DevComponents.Editors.ComboItem();
            this.comboItem33 = new DevComponents.Editors.ComboItem();
            this.comboItem69 = new DevComponents.Editors.ComboItem();
            this.btnClearTempDB = new DevComponents.DotNetBar.ButtonX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbProcessPriority = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.GrpAccess = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.Btn_BrowseFile = new DevComponents.DotNetBar.ButtonX();
            this.txtmdbPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.grpServer = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoSqlServer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoAccess = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtAutoChartPort = new System.Windows.Forms.TextBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblAutoChartPort = new DevComponents.DotNetBar.LabelX();
            this.lblRunningOnPort = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblLicenseText = new DevComponents.DotNetBar.LabelX();
            this.Config1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.sTabConfig)).BeginInit();
            this.sTabConfig.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.gpEmail.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.grpServiceGroup.SuspendLayout();
            this.GrpSql.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.GrpAccess.SuspendLayout();
            this.grpServer.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // backgroundSampling
            // 
            this.backgroundSampling.WorkerReportsProgress = true;
            this.backgroundSampling.WorkerSupportsCancellation = true;
            // 
            // sTabConfig
            // 
            // 
            // 
            // 
            this.sTabConfig.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.sTabConfig.ControlBox.MenuBox.Name = "";
            this.sTabConfig.ControlBox.Name = "";
            this.sTabConfig.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sTabConfig.ControlBox.MenuBox,
            this.sTabConfig.ControlBox.CloseBox});
            this.sTabConfig.Controls.Add(this.superTabControlPanel2);
            this.sTabConfig.Controls.Add(this.superTabControlPanel1);
            this.sTabConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sTabConfig.Location = new System.Drawing.Point(0, 0);
            this.sTabConfig.Name = "sTabConfig";
            this.sTabConfig.ReorderTabsEnabled = true;
            this.sTabConfig.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.sTabConfig.SelectedTabIndex = 0;
            this.sTabConfig.Size = new System.Drawing.Size(725, 444);
            this.sTabConfig.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sTabConfig.TabIndex = 15;
            this.sTabConfig.Tabs.Add(this.Config1);
            this.sTabConfig.Tabs.Add(this.config2);
            this.sTabConfig.Text = "Configuration";
            this.sTabConfig.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.sTabConfig_SelectedTabChanged);
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.superTabControlPanel2.Controls.Add(this.gpEmail);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(725, 419);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.config2;
            // 
            // gpEmail
            // 
            this.gpEmail.BackColor = System.Drawing.Color.Transparent;
            this.gpEmail.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpEmail.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpEmail.Controls.Add(this.btnConfigEmail);
            this.gpEmail.Controls.Add(this.chkEnableSSl);
            this.gpEmail.Controls.Add(this.btnMailConfig);
            this.gpEmail.Controls.Add(this.txtMailto);
            this.gpEmail.Controls.Add(this.chkMailDefcredential);
            this.gpEmail.Controls.Add(this.lblMailfrom);
            this.gpEmail.Controls.Add(this.lblmailTo);
            this.gpEmail.Controls.Add(this.txtMailPort);
            this.gpEmail.Controls.Add(this.lblMailPort);
            this.gpEmail.Controls.Add(this.txtMailPwd);
            this.gpEmail.Controls.Add(this.txtMailFrom);
            this.gpEmail.Controls.Add(this.txtMailUserName);
            this.gpEmail.Controls.Add(this.lblMailUserPwd);
            this.gpEmail.Controls.Add(this.lblMailHost);
            this.gpEmail.Controls.Add(this.txtMailHost);
            this.gpEmail.Controls.Add(this.lblMailUserName);
            this.gpEmail.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpEmail.Location = new System.Drawing.Point(15, 12);
            this.gpEmail.Name = "gpEmail";
            this.gpEmail.Size = new System.Drawing.Size(461, 215);
            // 
            // 
            // 
            this.gpEmail.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpEmail.Style.BackColorGradientAngle = 90;
            this.gpEmail.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpEmail.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpEmail.Style.BorderBottomWidth = 1;
            this.gpEmail.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpEmail.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpEmail.Style.BorderLeftWidth = 1;
            this.gpEmail.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpEmail.Style.BorderRightWidth = 1;
            this.gpEmail.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpEmail.Style.BorderTopWidth = 1;
            this.gpEmail.Style.CornerDiameter = 4;
            this.gpEmail.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpEmail.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpEmail.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpEmail.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gpEmail.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gpEmail.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpEmail.TabIndex = 26;
            this.gpEmail.Text = "Email settings";
            // 
            // btnConfigEmail
            // 
            this.btnConfigEmail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigEmail.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnConfigEmail.Location = new System.Drawing.Point(249, 164);
            this.btnConfigEmail.Name = "btnConfigEmail";
            this.btnConfigEmail.Size = new System.Drawing.Size(101, 20);
            this.btnConfigEmail.TabIndex = 8;
            this.btnConfigEmail.Text = "Configure email";
            this.btnConfigEmail.Click += new System.EventHandler(this.btnConfigEmail_Click);
            // 
            // chkEnableSSl
            // 
            this.chkEnableSSl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkEnableSSl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnableSSl.Location = new System.Drawing.Point(160, 138);
            this.chkEnableSSl.Name = "chkEnableSSl";
            this.chkEnableSSl.Size = new System.Drawing.Size(294, 19);
            this.chkEnableSSl.TabIndex = 6;
            this.chkEnableSSl.Text = "This server requires an encrypted connection (SSL)";
            // 
            // btnMailConfig
            // 
            this.btnMailConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMailConfig.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnMailConfig.Location = new System.Drawing.Point(356, 164);
            this.btnMailConfig.Name = "btnMailConfig";
            this.btnMailConfig.Size = new System.Drawing.Size(96, 20);
            this.btnMailConfig.TabIndex = 9;
            this.btnMailConfig.Text = "Send test email";
            this.btnMailConfig.Click += new System.EventHandler(this.btnMailConfig_Click);
            // 
            // txtMailto
            // 
            // 
            // 
            // 
            this.txtMailto.Border.Class = "TextBoxBorder";
            this.txtMailto.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMailto.Location = new System.Drawing.Point(87, 34);
            this.txtMailto.Name = "txtMailto";
            this.txtMailto.Size = new System.Drawing.Size(365, 20);
            this.superTooltip1.SetSuperTooltip(this.txtMailto, new DevComponents.DotNetBar.SuperTooltipInfo("To Address", "", "This field is only used for testing purpuse. For sending reports make the confi" +
                        "guration in the client.", null, null, DevComponents.DotNetBar.eTooltipColor.White));
            this.txtMailto.TabIndex = 1;
            // 
            // chkMailDefcredential
            // 
            this.chkMailDefcredential.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkMailDefcredential.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMailDefcredential.Location = new System.Drawing.Point(87, 164);
            this.chkMailDefcredential.Name = "chkMailDefcredential";
            this.chkMailDefcredential.Size = new System.Drawing.Size(156, 20);
            this.chkMailDefcredential.TabIndex = 7;
            this.chkMailDefcredential.Text = "Use default credential";
            // 
            // lblMailfrom
            // 
            this.lblMailfrom.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblMailfrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailfrom.Location = new System.Drawing.Point(3, 6);
            this.lblMailfrom.Name = "lblMailfrom";
            this.lblMailfrom.Size = new System.Drawing.Size(78, 21);
            this.lblMailfrom.TabIndex = 27;
            this.lblMailfrom.Text = "From:";
            // 
            // lblmailTo
            // 
            this.lblmailTo.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblmailTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblmailTo.Location = new System.Drawing.Point(3, 33);
            this.lblmailTo.Name = "lblmailTo";
            this.lblmailTo.Size = new System.Drawing.Size(78, 21);
            this.lblmailTo.TabIndex = 29;
            this.lblmailTo.Text = "To:";
            // 
            // txtMailPort
            // 
            // 
            // 
            // 
            this.txtMailPort.Border.Class = "TextBoxBorder";
            this.txtMailPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMailPort.Location = new System.Drawing.Point(87, 138);
            this.txtMailPort.Name = "txtMailPort";
            this.txtMailPort.Size = new System.Drawing.Size(67, 20);
            this.txtMailPort.TabIndex = 5;
            // 
            // lblMailPort
            // 
            this.lblMailPort.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblMailPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailPort.Location = new System.Drawing.Point(3, 136);
            this.lblMailPort.Name = "lblMailPort";
            this.lblMailPort.Size = new System.Drawing.Size(78, 21);
            this.lblMailPort.TabIndex = 6;
            this.lblMailPort.Text = "SMTP port:";
            // 
            // txtMailPwd
            // 
            // 
            // 
            // 
            this.txtMailPwd.Border.Class = "TextBoxBorder";
            this.txtMailPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMailPwd.Location = new System.Drawing.Point(87, 112);
            this.txtMailPwd.Name = "txtMailPwd";
            this.txtMailPwd.PasswordChar = '*';
            this.txtMailPwd.Size = new System.Drawing.Size(365, 20);
            this.txtMailPwd.TabIndex = 4;
            // 
            // txtMailFrom
            // 
            // 
            // 
            // 
            this.txtMailFrom.Border.Class = "TextBoxBorder";
            this.txtMailFrom.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMailFrom.Location = new System.Drawing.Point(87, 8);
            this.txtMailFrom.Name = "txtMailFrom";
            this.txtMailFrom.Size = new System.Drawing.Size(365, 20);
            this.txtMailFrom.TabIndex = 0;
            // 
            // txtMailUserName
            // 
            // 
            // 
            // 
            this.txtMailUserName.Border.Class = "TextBoxBorder";
            this.txtMailUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMailUserName.Location = new System.Drawing.Point(87, 86);
            this.txtMailUserName.Name = "txtMailUserName";
            this.txtMailUserName.Size = new System.Drawing.Size(365, 20);
            this.txtMailUserName.TabIndex = 3;
            // 
            // lblMailUserPwd
            // 
            this.lblMailUserPwd.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblMailUserPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailUserPwd.Location = new System.Drawing.Point(3, 110);
            this.lblMailUserPwd.Name = "lblMailUserPwd";
            this.lblMailUserPwd.Size = new System.Drawing.Size(78, 21);
            this.lblMailUserPwd.TabIndex = 3;
            this.lblMailUserPwd.Text = "Password:";
            // 
            // lblMailHost
            // 
            this.lblMailHost.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblMailHost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailHost.Location = new System.Drawing.Point(3, 60);
            this.lblMailHost.Name = "lblMailHost";
            this.lblMailHost.Size = new System.Drawing.Size(78, 21);
            this.lblMailHost.TabIndex = 5;
            this.lblMailHost.Text = "SMTP:";
            // 
            // txtMailHost
            // 
            // 
            // 
            // 
            this.txtMailHost.Border.Class = "TextBoxBorder";
            this.txtMailHost.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMailHost.Location = new System.Drawing.Point(87, 60);
            this.txtMailHost.Name = "txtMailHost";
            this.txtMailHost.Size = new System.Drawing.Size(365, 20);
            this.txtMailHost.TabIndex = 2;
            // 
            // lblMailUserName
            // 
            this.lblMailUserName.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblMailUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailUserName.Location = new System.Drawing.Point(3, 84);
            this.lblMailUserName.Name = "lblMailUserName";
            this.lblMailUserName.Size = new System.Drawing.Size(78, 21);
            this.lblMailUserName.TabIndex = 4;
            this.lblMailUserName.Text = "User name:";
            // 
            // config2
            // 
            this.config2.AttachedControl = this.superTabControlPanel2;
            this.config2.GlobalItem = false;
            this.config2.Name = "config2";
            this.config2.Text = "Email Configuration";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.grpServiceGroup);
            this.superTabControlPanel1.Controls.Add(this.btn_Cancel);
            this.superTabControlPanel1.Controls.Add(this.btntestService);
            this.superTabControlPanel1.Controls.Add(this.btnStopService);
            this.superTabControlPanel1.Controls.Add(this.btnTestConnection);
            this.superTabControlPanel1.Controls.Add(this.btnStartService);
            this.superTabControlPanel1.Controls.Add(this.btnConfigure);
            this.superTabControlPanel1.Controls.Add(this.GrpSql);
            this.superTabControlPanel1.Controls.Add(this.groupPanel4);
            this.superTabControlPanel1.Controls.Add(this.groupPanel3);
            this.superTabControlPanel1.Controls.Add(this.GrpAccess);
            this.superTabControlPanel1.Controls.Add(this.grpServer);
            this.superTabControlPanel1.Controls.Add(this.groupPanel1);
            this.superTabControlPanel1.Controls.Add(this.lblLicenseText);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(725, 419);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.Config1;
            // 
            // grpServiceGroup
            // 
            this.grpServiceGroup.BackColor = System.Drawing.Color.Transparent;
            this.grpServiceGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpServiceGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpServiceGroup.Controls.Add(this.chkFENROTORAutoChartService);
            this.grpServiceGroup.Controls.Add(this.chkFENROTORSamplingService);
            this.grpServiceGroup.Controls.Add(this.chkFENROTORFlexReportService);
            this.grpServiceGroup.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpServiceGroup.DrawTitleBox = false;
            this.grpServiceGroup.Location = new System.Drawing.Point(9, 305);
            this.grpServiceGroup.Name = "grpServiceGroup";
            this.grpServiceGroup.Size = new System.Drawing.Size(706, 51);
            // 
            // 
            // 
            this.grpServiceGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpServiceGroup.Style.BackColorGradientAngle = 90;
            this.grpServiceGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpServiceGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpServiceGroup.Style.BorderBottomWidth = 1;
            this.grpServiceGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpServiceGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpServiceGroup.Style.BorderLeftWidth = 1;
            this.grpServiceGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpServiceGroup.Style.BorderRightWidth = 1;
            this.grpServiceGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpServiceGroup.Style.BorderTopWidth = 1;
            this.grpServiceGroup.Style.CornerDiameter = 4;
            this.grpServiceGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpServiceGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpServiceGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpServiceGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpServiceGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpServiceGroup.TabIndex = 22;
            this.grpServiceGroup.Text = "FENROTOR Services";
            // 
            // chkFENROTORAutoChartService
            // 
            this.chkFENROTORAutoChartService.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkFENROTORAutoChartService.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFENROTORAutoChartService.Checked = true;
            this.chkFENROTORAutoChartService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFENROTORAutoChartService.CheckValue = "Y";
            this.chkFENROTORAutoChartService.Location = new System.Drawing.Point(426, 3);
            this.chkFENROTORAutoChartService.Name = "chkFENROTORAutoChartService";
            this.chkFENROTORAutoChartService.Size = new System.Drawing.Size(198, 23);
            this.chkFENROTORAutoChartService.TabIndex = 10;
            this.chkFENROTORAutoChartService.Text = "FENROTOR FlexReport Auto Chart Service";
            this.chkFENROTORAutoChartService.CheckedChanged += new System.EventHandler(this.chkFENROTORAutoChartService_CheckedChanged);
            // 
            // chkFENROTORSamplingService
            // 
            this.chkFENROTORSamplingService.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkFENROTORSamplingService.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFENROTORSamplingService.Checked = true;
            this.chkFENROTORSamplingService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFENROTORSamplingService.CheckValue = "Y";
            this.chkFENROTORSamplingService.Location = new System.Drawing.Point(221, 3);
            this.chkFENROTORSamplingService.Name = "chkFENROTORSamplingService";
            this.chkFENROTORSamplingService.Size = new System.Drawing.Size(199, 23);
            this.chkFENROTORSamplingService.TabIndex = 9;
            this.chkFENROTORSamplingService.Text = "FENROTOR FlexReport Sampling Service";
            this.chkFENROTORSamplingService.CheckedChanged += new System.EventHandler(this.chkFENROTORSamplingService_CheckedChanged);
            // 
            // chkFENROTORFlexReportService
            // 
            this.chkFENROTORFlexReportService.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkFENROTORFlexReportService.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFENROTORFlexReportService.Checked = true;
            this.chkFENROTORFlexReportService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFENROTORFlexReportService.CheckValue = "Y";
            this.chkFENROTORFlexReportService.Location = new System.Drawing.Point(8, 3);
            this.chkFENROTORFlexReportService.Name = "chkFENROTORFlexReportService";
            this.chkFENROTORFlexReportService.Size = new System.Drawing.Size(180, 23);
            this.chkFENROTORFlexReportService.TabIndex = 8;
            this.chkFENROTORFlexReportService.Text = "FENROTOR FlexReport Chart Service";
            this.chkFENROTORFlexReportService.CheckedChanged += new System.EventHandler(this.chkFENROTORFlexReportService_CheckedChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn_Cancel.Location = new System.Drawing.Point(670, 369);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(45, 23);
            this.btn_Cancel.TabIndex = 28;
            this.btn_Cancel.Text = "Exit";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btntestService
            // 
            this.btntestService.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btntestService.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btntestService.Location = new System.Drawing.Point(555, 369);
            this.btntestService.Name = "btntestService";
            this.btntestService.Size = new System.Drawing.Size(112, 23);
            this.btntestService.TabIndex = 27;
            this.btntestService.Text = "Test Service Engines";
            this.btntestService.Click += new System.EventHandler(this.btntestService_Click);
            // 
            // btnStopService
            // 
            this.btnStopService.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStopService.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnStopService.Location = new System.Drawing.Point(360, 369);
            this.btnStopService.Name = "btnStopService";
            this.btnStopService.Size = new System.Drawing.Size(78, 23);
            this.btnStopService.TabIndex = 25;
            this.btnStopService.Text = "Stop Services";
            this.btnStopService.Click += new System.EventHandler(this.btnStopService_Click);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestConnection.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnTestConnection.Location = new System.Drawing.Point(441, 369);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(111, 23);
            this.btnTestConnection.TabIndex = 26;
            this.btnTestConnection.Text = "Test DB Connection";
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // btnStartService
            // 
            this.btnStartService.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartService.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnStartService.Location = new System.Drawing.Point(277, 369);
            this.btnStartService.Name = "btnStartService";
            this.btnStartService.Size = new System.Drawing.Size(80, 23);
            this.btnStartService.TabIndex = 24;
            this.btnStartService.Text = "Start Services";
            this.btnStartService.Click += new System.EventHandler(this.btnStartService_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigure.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnConfigure.Location = new System.Drawing.Point(216, 369);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(58, 23);
            this.btnConfigure.TabIndex = 23;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // GrpSql
            // 
            this.GrpSql.BackColor = System.Drawing.Color.Transparent;
            this.GrpSql.CanvasColor = System.Drawing.SystemColors.Control;
            this.GrpSql.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.GrpSql.Controls.Add(this.btnConnectServer);
            this.GrpSql.Controls.Add(this.btnRefreshServer);
            this.GrpSql.Controls.Add(this.txtUserID);
            this.GrpSql.Controls.Add(this.txtPassword);
            this.GrpSql.Controls.Add(this.lblPassword);
            this.GrpSql.Controls.Add(this.lblUserId);
            this.GrpSql.Controls.Add(this.cmbDBName);
            this.GrpSql.Controls.Add(this.cmbDataServer);
            this.GrpSql.Controls.Add(this.lblDatabaseName);
            this.GrpSql.Controls.Add(this.lblFlexDBServer);
            this.GrpSql.Controls.Add(this.lblAuthentication);
            this.GrpSql.Controls.Add(this.optSQL);
            this.GrpSql.Controls.Add(this.OptWindows);
            this.GrpSql.DisabledBackColor = System.Drawing.Color.Empty;
            this.GrpSql.DrawTitleBox = false;
            this.GrpSql.Location = new System.Drawing.Point(10, 100);
            this.GrpSql.Name = "GrpSql";
            this.GrpSql.Size = new System.Drawing.Size(294, 203);
            // 
            // 
            // 
            this.GrpSql.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.GrpSql.Style.BackColorGradientAngle = 90;
            this.GrpSql.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.GrpSql.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GrpSql.Style.BorderBottomWidth = 1;
            this.GrpSql.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.GrpSql.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GrpSql.Style.BorderLeftWidth = 1;
            this.GrpSql.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GrpSql.Style.BorderRightWidth = 1;
            this.GrpSql.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GrpSql.Style.BorderTopWidth = 1;
            this.GrpSql.Style.CornerDiameter = 4;
            this.GrpSql.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.GrpSql.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.GrpSql.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.GrpSql.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.GrpSql.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.GrpSql.TabIndex = 18;
            this.GrpSql.Text = "SQL Server";
            // 
            // btnConnectServer
            // 
            this.btnConnectServer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConnectServer.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnConnectServer.Location = new System.Drawing.Point(193, 148);
            this.btnConnectServer.Name = "btnConnectServer";
            this.btnConnectServer.Size = new System.Drawing.Size(86, 23);
            this.btnConnectServer.TabIndex = 12;
            this.btnConnectServer.Text = "Load DB Names";
            this.btnConnectServer.Click += new System.EventHandler(this.btnConnectServer_Click);
            // 
            // btnRefreshServer
            // 
            this.btnRefreshServer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefreshServer.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnRefreshServer.Location = new System.Drawing.Point(94, 148);
            this.btnRefreshServer.Name = "btnRefreshServer";
            this.btnRefreshServer.Size = new System.Drawing.Size(96, 23);
            this.btnRefreshServer.TabIndex = 11;
            this.btnRefreshServer.Text = "Load SQL Servers";
            this.btnRefreshServer.Click += new System.EventHandler(this.btnRefreshServer_Click);
            // 
            // txtUserID
            // 
            // 
            // 
            // 
            this.txtUserID.Border.Class = "TextBoxBorder";
            this.txtUserID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUserID.Enabled = false;
            this.txtUserID.Location = new System.Drawing.Point(94, 97);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(184, 20);
            this.txtUserID.TabIndex = 8;
            // 
            // txtPassword
            // 
            // 
            // 
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(94, 124);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(184, 20);
            this.txtPassword.TabIndex = 10;
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Location = new System.Drawing.Point(3, 122);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(59, 19);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Password";
            // 
            // lblUserId
            // 
            this.lblUserId.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUserId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserId.Location = new System.Drawing.Point(4, 95);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(45, 22);
            this.lblUserId.TabIndex = 7;
            this.lblUserId.Text = "User ID";
            // 
            // cmbDBName
            // 
            this.cmbDBName.DisplayMember = "Text";
            this.cmbDBName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDBName.FormattingEnabled = true;
            this.cmbDBName.ItemHeight = 14;
            this.cmbDBName.Location = new System.Drawing.Point(94, 25);
            this.cmbDBName.Name = "cmbDBName";
            this.cmbDBName.Size = new System.Drawing.Size(184, 20);
            this.cmbDBName.Sorted = true;
            this.cmbDBName.TabIndex = 3;
            // 
            // cmbDataServer
            // 
            this.cmbDataServer.DisplayMember = "Text";
            this.cmbDataServer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataServer.FormattingEnabled = true;
            this.cmbDataServer.ItemHeight = 14;
            this.cmbDataServer.Location = new System.Drawing.Point(94, 0);
            this.cmbDataServer.Name = "cmbDataServer";
            this.cmbDataServer.Size = new System.Drawing.Size(184, 20);
            this.cmbDataServer.Sorted = true;
            this.cmbDataServer.TabIndex = 1;
            this.cmbDataServer.SelectedIndexChanged += new System.EventHandler(this.cmbDataServer_SelectedIndexChanged);
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDatabaseName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDatabaseName.Location = new System.Drawing.Point(3, 25);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(91, 20);
            this.lblDatabaseName.TabIndex = 2;
            this.lblDatabaseName.Text = "Database Name";
            // 
            // lblFlexDBServer
            // 
            this.lblFlexDBServer.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblFlexDBServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFlexDBServer.Location = new System.Drawing.Point(4, 0);
            this.lblFlexDBServer.Name = "lblFlexDBServer";
            this.lblFlexDBServer.Size = new System.Drawing.Size(115, 21);
            this.lblFlexDBServer.TabIndex = 0;
            this.lblFlexDBServer.Text = "Server Name";
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblAuthentication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuthentication.Location = new System.Drawing.Point(3, 48);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(75, 23);
            this.lblAuthentication.TabIndex = 4;
            this.lblAuthentication.Text = "Authentication";
            // 
            // optSQL
            // 
            this.optSQL.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.optSQL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.optSQL.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.optSQL.Location = new System.Drawing.Point(97, 51);
            this.optSQL.Name = "optSQL";
            this.optSQL.Size = new System.Drawing.Size(124, 20);
            this.optSQL.TabIndex = 5;
            this.optSQL.Text = "SQL Authentication";
            this.optSQL.CheckedChanged += new System.EventHandler(this.optSQL_CheckedChanged);
            // 
            // OptWindows
            // 
            this.OptWindows.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.OptWindows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OptWindows.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.OptWindows.Checked = true;
            this.OptWindows.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OptWindows.CheckValue = "Y";
            this.OptWindows.Location = new System.Drawing.Point(97, 71);
            this.OptWindows.Name = "OptWindows";
            this.OptWindows.Size = new System.Drawing.Size(138, 21);
            this.OptWindows.TabIndex = 6;
            this.OptWindows.Text = "Windows Authentication";
            this.OptWindows.CheckedChanged += new System.EventHandler(this.OptWindows_CheckedChanged);
            // 
            // groupPanel4
            // 
            this.groupPanel4.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.btnSamplingAllRecord);
            this.groupPanel4.Controls.Add(this.itemProgressBar);
            this.groupPanel4.Controls.Add(this.btnStopSampling);
            this.groupPanel4.Controls.Add(this.cmbInterval);
            this.groupPanel4.Controls.Add(this.btnClearTempDB);
            this.groupPanel4.Controls.Add(this.labelX4);
            this.groupPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel4.DrawTitleBox = false;
            this.groupPanel4.Location = new System.Drawing.Point(310, 228);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(404, 75);
            // 
            // 
            // 
            this.groupPanel4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 21;
            this.groupPanel4.Text = "Sampling to Cache";
            // 
            // btnSamplingAllRecord
            // 
            this.btnSamplingAllRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSamplingAllRecord.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSamplingAllRecord.Location = new System.Drawing.Point(11, 34);
            this.btnSamplingAllRecord.Name = "btnSamplingAllRecord";
            this.btnSamplingAllRecord.Size = new System.Drawing.Size(125, 20);
            this.btnSamplingAllRecord.TabIndex = 4;
            this.btnSamplingAllRecord.Text = "Sampling All Records";
            this.btnSamplingAllRecord.Click += new System.EventHandler(this.btnSamplingAllRecord_Click);
            // 
            // itemProgressBar
            // 
            // 
            // 
            // 
            this.itemProgressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemProgressBar.ChunkColor = System.Drawing.Color.LightGreen;
            this.itemProgressBar.ChunkColor2 = System.Drawing.Color.LightGreen;
            this.itemProgressBar.ChunkGradientAngle = 90;
            this.itemProgressBar.Location = new System.Drawing.Point(142, 33);
            this.itemProgressBar.Name = "itemProgressBar";
            this.itemProgressBar.Size = new System.Drawing.Size(181, 22);
            this.itemProgressBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.itemProgressBar.TabIndex = 5;
            this.itemProgressBar.Text = "progressBarX1";
            this.itemProgressBar.Visible = false;
            // 
            // btnStopSampling
            // 
            this.btnStopSampling.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStopSampling.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnStopSampling.Location = new System.Drawing.Point(282, 2);
            this.btnStopSampling.Name = "btnStopSampling";
            this.btnStopSampling.Size = new System.Drawing.Size(41, 20);
            this.btnStopSampling.TabIndex = 3;
            this.btnStopSampling.Text = "Stop";
            this.btnStopSampling.Click += new System.EventHandler(this.btnStopSampling_Click);
            // 
            // cmbInterval
            // 
            this.cmbInterval.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cmbInterval.DisplayMember = "Text";
            this.cmbInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterval.FormattingEnabled = true;
            this.cmbInterval.ItemHeight = 14;
            this.cmbInterval.Items.AddRange(new object[] {
            this.comboItem21,
            this.comboItem22,
            this.comboItem23,
            this.comboItem24,
            this.comboItem25,
            this.comboItem26,
            this.comboItem27,
            this.comboItem28,
            this.comboItem29,
            this.comboItem30,
            this.comboItem31,
            this.comboItem32,
            this.comboItem33,
            this.comboItem69});
            this.cmbInterval.Location = new System.Drawing.Point(98, 2);
            this.cmbInterval.MaxDropDownItems = 100;
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(122, 20);
            this.cmbInterval.TabIndex = 1;
            // 
            // comboItem21
            // 
            this.comboItem21.Text = "1 minute";
            // 
            // comboItem22
            // 
            this.comboItem22.Text = "2 minutes";
            // 
            // comboItem23
            // 
            this.comboItem23.Text = "3 minutes";
            // 
            // comboItem24
            // 
            this.comboItem24.Text = "4 minutes";
            // 
            // comboItem25
            // 
            this.comboItem25.Text = "5 minutes";
            // 
            // comboItem26
            // 
            this.comboItem26.Text = "6 minutes";
            // 
            // comboItem27
            // 
            this.comboItem27.Text = "7 minutes";
            // 
            // comboItem28
            // 
            this.comboItem28.Text = "8 minutes";
            // 
            // comboItem29
            // 
            this.comboItem29.Text = "9 minutes";
            // 
            // comboItem30
            // 
            this.comboItem30.Text = "10 minutes";
            // 
            // comboItem31
            // 
            this.comboItem31.Text = "15 minutes";
            // 
            // comboItem32
            // 
            this.comboItem32.Text = "20 minutes";
            // 
            // comboItem33
            // 
            this.comboItem33.Text = "30 minutes";
            // 
            // comboItem69
            // 
            this.comboItem69.Text = "60 minutes";
            // 
            // btnClearTempDB
            // 
            this.btnClearTempDB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearTempDB.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnClearTempDB.Location = new System.Drawing.Point(238, 2);
            this.btnClearTempDB.Name = "btnClearTempDB";
            this.btnClearTempDB.Size = new System.Drawing.Size(39, 20);
            this.btnClearTempDB.TabIndex = 2;
            this.btnClearTempDB.Text = "Clear";
            this.btnClearTempDB.Click += new System.EventHandler(this.btnClearTempDB_Click);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(6, 4);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(86, 17);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "Precision Value";
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.cmbProcessPriority);
            this.groupPanel3.Controls.Add(this.labelX3);
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(310, 184);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(404, 42);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 20;
            this.groupPanel3.Text = "Service Process Priority";
            // 
            // cmbProcessPriority
            // 
            this.cmbProcessPriority.DisplayMember = "Text";
            this.cmbProcessPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbProcessPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProcessPriority.FormattingEnabled = true;
            this.cmbProcessPriority.ItemHeight = 14;
            this.cmbProcessPriority.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4});
            this.cmbProcessPriority.Location = new System.Drawing.Point(87, 2);
            this.cmbProcessPriority.Name = "cmbProcessPriority";
            this.cmbProcessPriority.Size = new System.Drawing.Size(215, 20);
            this.cmbProcessPriority.TabIndex = 1;
            this.cmbProcessPriority.SelectedIndexChanged += new System.EventHandler(this.cmbProcessPriority_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Low";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "BelowNormal";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Normal";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "AboveNormal";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(4, 2);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(85, 17);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "Process Priority";
            // 
            // GrpAccess
            // 
            this.GrpAccess.BackColor = System.Drawing.Color.Transparent;
            this.GrpAccess.CanvasColor = System.Drawing.SystemColors.Control;
            this.GrpAccess.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.GrpAccess.Controls.Add(this.Btn_BrowseFile);
            this.GrpAccess.Controls.Add(this.txtmdbPath);
            this.GrpAccess.Controls.Add(this.labelX2);
            this.GrpAccess.DisabledBackColor = System.Drawing.Color.Empty;
            this.GrpAccess.DrawTitleBox = false;
            this.GrpAccess.Location = new System.Drawing.Point(309, 139);
            this.GrpAccess.Name = "GrpAccess";
            this.GrpAccess.Size = new System.Drawing.Size(404, 43);
            // 
            // 
            // 
            this.GrpAccess.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.GrpAccess.Style.BackColorGradientAngle = 90;
            this.GrpAccess.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.GrpAccess.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GrpAccess.Style.BorderBottomWidth = 1;
            this.GrpAccess.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.GrpAccess.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GrpAccess.Style.BorderLeftWidth = 1;
            this.GrpAccess.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GrpAccess.Style.BorderRightWidth = 1;
            this.GrpAccess.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GrpAccess.Style.BorderTopWidth = 1;
            this.GrpAccess.Style.CornerDiameter = 4;
            this.GrpAccess.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.GrpAccess.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.GrpAccess.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.GrpAccess.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.GrpAccess.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.GrpAccess.TabIndex = 19;
            this.GrpAccess.Text = "MS Access";
            // 
            // Btn_BrowseFile
            // 
            this.Btn_BrowseFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_BrowseFile.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.Btn_BrowseFile.Location = new System.Drawing.Point(364, 1);
            this.Btn_BrowseFile.Name = "Btn_BrowseFile";
            this.Btn_BrowseFile.Size = new System.Drawing.Size(30, 20);
            this.Btn_BrowseFile.TabIndex = 2;
            this.Btn_BrowseFile.Text = "...";
            this.Btn_BrowseFile.Click += new System.EventHandler(this.Btn_BrowseFile_Click);
            // 
            // txtmdbPath
            // 
            // 
            // 
            // 
            this.txtmdbPath.Border.Class = "TextBoxBorder";
            this.txtmdbPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtmdbPath.Location = new System.Drawing.Point(88, 1);
            this.txtmdbPath.Name = "txtmdbPath";
            this.txtmdbPath.Size = new System.Drawing.Size(269, 20);
            this.txtmdbPath.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(4, 1);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(85, 17);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "Database Name";
            // 
            // grpServer
            // 
            this.grpServer.BackColor = System.Drawing.Color.Transparent;
            this.grpServer.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpServer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpServer.Controls.Add(this.rdoSqlServer);
            this.grpServer.Controls.Add(this.rdoAccess);
            this.grpServer.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpServer.DrawTitleBox = false;
            this.grpServer.Location = new System.Drawing.Point(310, 99);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(403, 38);
            // 
            // 
            // 
            this.grpServer.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpServer.Style.BackColorGradientAngle = 90;
            this.grpServer.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpServer.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpServer.Style.BorderBottomWidth = 1;
            this.grpServer.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpServer.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpServer.Style.BorderLeftWidth = 1;
            this.grpServer.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpServer.Style.BorderRightWidth = 1;
            this.grpServer.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpServer.Style.BorderTopWidth = 1;
            this.grpServer.Style.CornerDiameter = 4;
            this.grpServer.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpServer.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpServer.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpServer.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpServer.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpServer.TabIndex = 17;
            this.grpServer.Text = "Database";
            // 
            // rdoSqlServer
            // 
            this.rdoSqlServer.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.rdoSqlServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoSqlServer.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoSqlServer.Checked = true;
            this.rdoSqlServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoSqlServer.CheckValue = "Y";
            this.rdoSqlServer.Location = new System.Drawing.Point(11, 0);
            this.rdoSqlServer.Name = "rdoSqlServer";
            this.rdoSqlServer.Size = new System.Drawing.Size(82, 20);
            this.rdoSqlServer.TabIndex = 0;
            this.rdoSqlServer.Text = "SQL Server";
            this.rdoSqlServer.CheckedChanged += new System.EventHandler(this.rdoSqlServer_CheckedChanged);
            // 
            // rdoAccess
            // 
            this.rdoAccess.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.rdoAccess.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoAccess.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoAccess.Location = new System.Drawing.Point(104, -1);
            this.rdoAccess.Name = "rdoAccess";
            this.rdoAccess.Size = new System.Drawing.Size(80, 21);
            this.rdoAccess.TabIndex = 1;
            this.rdoAccess.Text = "MS Access";
            this.rdoAccess.CheckedChanged += new System.EventHandler(this.rdoAccess_CheckedChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtAutoChartPort);
            this.groupPanel1.Controls.Add(this.txtIPAddress);
            this.groupPanel1.Controls.Add(this.txtPort);
            this.groupPanel1.Controls.Add(this.lblAutoChartPort);
            this.groupPanel1.Controls.Add(this.lblRunningOnPort);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(725, 83);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 16;
            this.groupPanel1.Text = "Server Machine";
            // 
            // txtAutoChartPort
            // 
            this.txtAutoChartPort.Location = new System.Drawing.Point(579, 29);
            this.txtAutoChartPort.Name = "txtAutoChartPort";
            this.txtAutoChartPort.Size = new System.Drawing.Size(114, 20);
            this.txtAutoChartPort.TabIndex = 5;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(167, 3);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(197, 20);
            this.txtIPAddress.TabIndex = 1;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(579, 3);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(114, 20);
            this.txtPort.TabIndex = 3;
            // 
            // lblAutoChartPort
            // 
            this.lblAutoChartPort.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblAutoChartPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAutoChartPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAutoChartPort.Location = new System.Drawing.Point(314, 30);
            this.lblAutoChartPort.Name = "lblAutoChartPort";
            this.lblAutoChartPort.Size = new System.Drawing.Size(265, 17);
            this.lblAutoChartPort.TabIndex = 4;
            this.lblAutoChartPort.Text = "FENROTOR FlexReport Auto Chart Service Running On Port";
            // 
            // lblRunningOnPort
            // 
            this.lblRunningOnPort.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblRunningOnPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunningOnPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblRunningOnPort.Location = new System.Drawing.Point(369, 4);
            this.lblRunningOnPort.Name = "lblRunningOnPort";
            this.lblRunningOnPort.Size = new System.Drawing.Size(210, 17);
            this.lblRunningOnPort.TabIndex = 2;
            this.lblRunningOnPort.Text = "FENROTOR FlexReport Service Running On Port";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(7, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(161, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Computer Name or IP Address";
            // 
            // lblLicenseText
            // 
            this.lblLicenseText.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblLicenseText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLicenseText.Location = new System.Drawing.Point(10, 6);
            this.lblLicenseText.Name = "lblLicenseText";
            this.lblLicenseText.Size = new System.Drawing.Size(450, 16);
            this.lblLicenseText.TabIndex = 15;
            // 
            // Config1
            // 
            this.Config1.AttachedControl = this.superTabControlPanel1;
            this.Config1.GlobalItem = false;
            this.Config1.Name = "Config1";
            this.Config1.Text = "General Configuration";
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.White);
            this.superTooltip1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            // 
            // UpdateAppConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 444);
            this.Controls.Add(this.sTabConfig);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(741, 482);
            this.MinimumSize = new System.Drawing.Size(741, 482);
            this.Name = "UpdateAppConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENROTOR FlexReport  Service Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateAppConfig_FormClosing);
            this.Load += new System.EventHandler(this.UpdateAppConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sTabConfig)).EndInit();
            this.sTabConfig.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.gpEmail.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.grpServiceGroup.ResumeLayout(false);
            this.GrpSql.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.GrpAccess.ResumeLayout(false);
            this.grpServer.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
