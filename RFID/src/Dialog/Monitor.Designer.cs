namespace RFID.Dialog
{
    partial class Monitor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Monitor));
            this.gbxConnenctInfo = new System.Windows.Forms.GroupBox();
            this.lblDisplayedMACaddress = new DevComponents.DotNetBar.LabelX();
            this.lblMACaddress = new DevComponents.DotNetBar.LabelX();
            this.lblLight = new DevComponents.DotNetBar.LabelX();
            this.lblDisplayedFirmware = new DevComponents.DotNetBar.LabelX();
            this.btnErrorDetail = new DevComponents.DotNetBar.ButtonX();
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.lblStatusLabel = new DevComponents.DotNetBar.LabelX();
            this.lblFirmware = new DevComponents.DotNetBar.LabelX();
            this.lblDisplayedName = new DevComponents.DotNetBar.LabelX();
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.lblIPAddress = new DevComponents.DotNetBar.LabelX();
            this.dgvMonitorList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colNo = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colICTag = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colUID = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuthority = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.btnFinish = new DevComponents.DotNetBar.ButtonX();
            this.btnRegisiter = new DevComponents.DotNetBar.ButtonX();
            this.ipAddressInput = new DevComponents.Editors.IpAddressInput();
            this.btnRef = new DevComponents.DotNetBar.ButtonX();
            this.btnConnect = new DevComponents.DotNetBar.ButtonX();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.lblPortNo = new DevComponents.DotNetBar.LabelX();
            this.cmbPortNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.lblDisplayFormat = new DevComponents.DotNetBar.LabelX();
            this.cmbDisplayFormat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.gbxConnenctInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonitorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressInput)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxConnenctInfo
            // 
            this.gbxConnenctInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxConnenctInfo.Controls.Add(this.lblDisplayedMACaddress);
            this.gbxConnenctInfo.Controls.Add(this.lblMACaddress);
            this.gbxConnenctInfo.Controls.Add(this.lblLight);
            this.gbxConnenctInfo.Controls.Add(this.lblDisplayedFirmware);
            this.gbxConnenctInfo.Controls.Add(this.btnErrorDetail);
            this.gbxConnenctInfo.Controls.Add(this.lblStatus);
            this.gbxConnenctInfo.Controls.Add(this.lblStatusLabel);
            this.gbxConnenctInfo.Controls.Add(this.lblFirmware);
            this.gbxConnenctInfo.Controls.Add(this.lblDisplayedName);
            this.gbxConnenctInfo.Controls.Add(this.lblName);
            this.gbxConnenctInfo.Location = new System.Drawing.Point(12, 70);
            this.gbxConnenctInfo.Name = "gbxConnenctInfo";
            this.gbxConnenctInfo.Size = new System.Drawing.Size(654, 72);
            this.gbxConnenctInfo.TabIndex = 6;
            this.gbxConnenctInfo.TabStop = false;
            this.gbxConnenctInfo.Tag = "MONITOR_TARGER_INFO";
            this.gbxConnenctInfo.Text = "接続先情報";
            // 
            // lblDisplayedMACaddress
            // 
            this.lblDisplayedMACaddress.BackColor = System.Drawing.Color.Transparent;
            this.lblDisplayedMACaddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayedMACaddress.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayedMACaddress.Location = new System.Drawing.Point(90, 43);
            this.lblDisplayedMACaddress.Name = "lblDisplayedMACaddress";
            this.lblDisplayedMACaddress.Size = new System.Drawing.Size(160, 23);
            this.lblDisplayedMACaddress.TabIndex = 6;
            // 
            // lblMACaddress
            // 
            this.lblMACaddress.BackColor = System.Drawing.Color.Transparent;
            this.lblMACaddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMACaddress.ForeColor = System.Drawing.Color.Black;
            this.lblMACaddress.Location = new System.Drawing.Point(6, 43);
            this.lblMACaddress.Name = "lblMACaddress";
            this.lblMACaddress.Size = new System.Drawing.Size(82, 23);
            this.lblMACaddress.TabIndex = 5;
            this.lblMACaddress.Tag = "MONITOR_MAC_ADDRESS";
            this.lblMACaddress.Text = "MACアドレス:";
            // 
            // lblLight
            // 
            this.lblLight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLight.BackColor = System.Drawing.Color.Lime;
            this.lblLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLight.ForeColor = System.Drawing.Color.Black;
            this.lblLight.Location = new System.Drawing.Point(573, 18);
            this.lblLight.Name = "lblLight";
            this.lblLight.Size = new System.Drawing.Size(75, 23);
            this.lblLight.TabIndex = 4;
            this.lblLight.Tag = "MONITOR_OFFLINE";
            this.lblLight.Text = "接続中";
            this.lblLight.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblDisplayedFirmware
            // 
            this.lblDisplayedFirmware.BackColor = System.Drawing.Color.Transparent;
            this.lblDisplayedFirmware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayedFirmware.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayedFirmware.Location = new System.Drawing.Point(304, 18);
            this.lblDisplayedFirmware.Name = "lblDisplayedFirmware";
            this.lblDisplayedFirmware.Size = new System.Drawing.Size(47, 23);
            this.lblDisplayedFirmware.TabIndex = 3;
            // 
            // btnErrorDetail
            // 
            this.btnErrorDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnErrorDetail.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnErrorDetail.Location = new System.Drawing.Point(480, 18);
            this.btnErrorDetail.Name = "btnErrorDetail";
            this.btnErrorDetail.Size = new System.Drawing.Size(85, 23);
            this.btnErrorDetail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnErrorDetail.TabIndex = 3;
            this.btnErrorDetail.Tag = "MONITOR_ERROR_DETAIL";
            this.btnErrorDetail.Text = "詳細(&D)";
            this.btnErrorDetail.TextColor = System.Drawing.Color.Black;
            this.btnErrorDetail.ThemeAware = true;
            this.btnErrorDetail.Visible = false;
            this.btnErrorDetail.Click += new System.EventHandler(this.btnErrorDetail_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(411, 18);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(69, 23);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Tag = "";
            this.lblStatus.Text = "エラーあり";
            this.lblStatus.Visible = false;
            // 
            // lblStatusLabel
            // 
            this.lblStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatusLabel.ForeColor = System.Drawing.Color.Black;
            this.lblStatusLabel.Location = new System.Drawing.Point(351, 18);
            this.lblStatusLabel.Name = "lblStatusLabel";
            this.lblStatusLabel.Size = new System.Drawing.Size(60, 23);
            this.lblStatusLabel.TabIndex = 2;
            this.lblStatusLabel.Tag = "MONITOR_STATUS";
            this.lblStatusLabel.Text = "ステータス:";
            this.lblStatusLabel.Visible = false;
            // 
            // lblFirmware
            // 
            this.lblFirmware.BackColor = System.Drawing.Color.Transparent;
            this.lblFirmware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFirmware.ForeColor = System.Drawing.Color.Black;
            this.lblFirmware.Location = new System.Drawing.Point(204, 18);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(100, 23);
            this.lblFirmware.TabIndex = 2;
            this.lblFirmware.Tag = "MONITOR_FIRMWARE";
            this.lblFirmware.Text = "システムソフトウェア:";
            // 
            // lblDisplayedName
            // 
            this.lblDisplayedName.BackColor = System.Drawing.Color.Transparent;
            this.lblDisplayedName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayedName.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayedName.Location = new System.Drawing.Point(44, 18);
            this.lblDisplayedName.Name = "lblDisplayedName";
            this.lblDisplayedName.Size = new System.Drawing.Size(160, 23);
            this.lblDisplayedName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(6, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 23);
            this.lblName.TabIndex = 0;
            this.lblName.Tag = "MONITOR_NAME";
            this.lblName.Text = "名称:";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIPAddress.ForeColor = System.Drawing.Color.Black;
            this.lblIPAddress.Location = new System.Drawing.Point(12, 12);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(68, 23);
            this.lblIPAddress.TabIndex = 0;
            this.lblIPAddress.Tag = "MONITOR_IPADDRESS";
            this.lblIPAddress.Text = "IPアドレス:";
            // 
            // dgvMonitorList
            // 
            this.dgvMonitorList.AllowUserToAddRows = false;
            this.dgvMonitorList.AllowUserToResizeRows = false;
            this.dgvMonitorList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMonitorList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMonitorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMonitorList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colICTag,
            this.colUID,
            this.colName1,
            this.colName2,
            this.colAuthority});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMonitorList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMonitorList.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgvMonitorList.Location = new System.Drawing.Point(13, 178);
            this.dgvMonitorList.Name = "dgvMonitorList";
            this.dgvMonitorList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvMonitorList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMonitorList.RowTemplate.Height = 21;
            this.dgvMonitorList.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dgvMonitorList.Size = new System.Drawing.Size(653, 292);
            this.dgvMonitorList.TabIndex = 8;
            this.dgvMonitorList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMonitorList_CellEnter);
            this.dgvMonitorList.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMonitorList_CellLeave);
            this.dgvMonitorList.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMonitorList_CellValidated);
            this.dgvMonitorList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvMonitorList_CellValidating);
            this.dgvMonitorList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMonitorList_CellValueChanged);
            // 
            // colNo
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.colNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.colNo.HeaderText = "No.";
            this.colNo.Name = "colNo";
            this.colNo.Width = 35;
            // 
            // colICTag
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.colICTag.DefaultCellStyle = dataGridViewCellStyle5;
            this.colICTag.HeaderText = "ICタグ規格";
            this.colICTag.Name = "colICTag";
            this.colICTag.Width = 175;
            // 
            // colUID
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.colUID.DefaultCellStyle = dataGridViewCellStyle6;
            this.colUID.HeaderText = "UID";
            this.colUID.Name = "colUID";
            this.colUID.Width = 125;
            // 
            // colName1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.colName1.DefaultCellStyle = dataGridViewCellStyle7;
            this.colName1.HeaderText = "名称1";
            this.colName1.MaxInputLength = 18;
            this.colName1.Name = "colName1";
            this.colName1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colName2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            this.colName2.DefaultCellStyle = dataGridViewCellStyle8;
            this.colName2.HeaderText = "名称2";
            this.colName2.MaxInputLength = 18;
            this.colName2.Name = "colName2";
            this.colName2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAuthority
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            this.colAuthority.DefaultCellStyle = dataGridViewCellStyle9;
            this.colAuthority.HeaderText = "権限";
            this.colAuthority.Name = "colAuthority";
            this.colAuthority.Width = 115;
            // 
            // btnFinish
            // 
            this.btnFinish.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFinish.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFinish.Location = new System.Drawing.Point(581, 478);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(85, 23);
            this.btnFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFinish.TabIndex = 11;
            this.btnFinish.Tag = "MONITOR_FINISH";
            this.btnFinish.Text = "終了 (&F)";
            this.btnFinish.TextColor = System.Drawing.Color.Black;
            this.btnFinish.ThemeAware = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnRegisiter
            // 
            this.btnRegisiter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRegisiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRegisiter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRegisiter.Enabled = false;
            this.btnRegisiter.Location = new System.Drawing.Point(13, 478);
            this.btnRegisiter.Name = "btnRegisiter";
            this.btnRegisiter.Size = new System.Drawing.Size(189, 23);
            this.btnRegisiter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRegisiter.TabIndex = 9;
            this.btnRegisiter.Tag = "MONITOR_SAVE_TO_TAGLIST";
            this.btnRegisiter.Text = "未登録UIDをタグリストに登録(&S)";
            this.btnRegisiter.TextColor = System.Drawing.Color.Black;
            this.btnRegisiter.ThemeAware = true;
            this.btnRegisiter.Click += new System.EventHandler(this.btnRegisiter_Click);
            // 
            // ipAddressInput
            // 
            this.ipAddressInput.AutoOverwrite = true;
            this.ipAddressInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipAddressInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipAddressInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipAddressInput.ButtonFreeText.Visible = true;
            this.ipAddressInput.Location = new System.Drawing.Point(86, 14);
            this.ipAddressInput.Name = "ipAddressInput";
            this.ipAddressInput.Size = new System.Drawing.Size(142, 19);
            this.ipAddressInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipAddressInput.TabIndex = 1;
            this.ipAddressInput.Tag = "";
            // 
            // btnRef
            // 
            this.btnRef.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRef.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRef.Location = new System.Drawing.Point(234, 12);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(85, 23);
            this.btnRef.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRef.TabIndex = 2;
            this.btnRef.Tag = "MONITOR_REFERENCE";
            this.btnRef.Text = "参照(&R)";
            this.btnRef.TextColor = System.Drawing.Color.Black;
            this.btnRef.ThemeAware = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConnect.Location = new System.Drawing.Point(581, 12);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(85, 23);
            this.btnConnect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Tag = "MONITOR_CONNECT";
            this.btnConnect.Text = "接続(&C)";
            this.btnConnect.TextColor = System.Drawing.Color.Black;
            this.btnConnect.ThemeAware = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClear.Enabled = false;
            this.btnClear.Location = new System.Drawing.Point(208, 478);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 23);
            this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClear.TabIndex = 10;
            this.btnClear.Tag = "MONITOR_CLEAR";
            this.btnClear.Text = "クリア (&C)";
            this.btnClear.TextColor = System.Drawing.Color.Black;
            this.btnClear.ThemeAware = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblPortNo
            // 
            this.lblPortNo.BackColor = System.Drawing.Color.Transparent;
            this.lblPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNo.ForeColor = System.Drawing.Color.Black;
            this.lblPortNo.Location = new System.Drawing.Point(12, 41);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(68, 23);
            this.lblPortNo.TabIndex = 4;
            this.lblPortNo.Tag = "MONITOR_PORTNO";
            this.lblPortNo.Text = "ポート番号:";
            // 
            // cmbPortNo
            // 
            this.cmbPortNo.DisplayMember = "Text";
            this.cmbPortNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPortNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortNo.FormattingEnabled = true;
            this.cmbPortNo.ItemHeight = 14;
            this.cmbPortNo.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.cmbPortNo.Location = new System.Drawing.Point(86, 43);
            this.cmbPortNo.Name = "cmbPortNo";
            this.cmbPortNo.Size = new System.Drawing.Size(142, 20);
            this.cmbPortNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbPortNo.TabIndex = 5;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "2101";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "2102";
            // 
            // lblDisplayFormat
            // 
            this.lblDisplayFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisplayFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayFormat.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayFormat.Location = new System.Drawing.Point(310, 148);
            this.lblDisplayFormat.Name = "lblDisplayFormat";
            this.lblDisplayFormat.Size = new System.Drawing.Size(208, 23);
            this.lblDisplayFormat.Tag = "MONITOR_NAME_DISPLAY_FORMAT";
            this.lblDisplayFormat.Text = "名称1および名称2の表示形式:";
            this.lblDisplayFormat.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmbDisplayFormat
            // 
            this.cmbDisplayFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDisplayFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDisplayFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDisplayFormat.FormattingEnabled = true;
            this.cmbDisplayFormat.ItemHeight = 14;
            this.cmbDisplayFormat.Location = new System.Drawing.Point(524, 148);
            this.cmbDisplayFormat.Name = "cmbDisplayFormat";
            this.cmbDisplayFormat.Size = new System.Drawing.Size(142, 20);
            this.cmbDisplayFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDisplayFormat.TabIndex = 7;
            // 
            // Monitor
            // 
            this.AcceptButton = this.btnConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFinish;
            this.ClientSize = new System.Drawing.Size(677, 511);
            this.Controls.Add(this.cmbPortNo);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.ipAddressInput);
            this.Controls.Add(this.btnRef);
            this.Controls.Add(this.btnRegisiter);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.dgvMonitorList);
            this.Controls.Add(this.gbxConnenctInfo);
            this.Controls.Add(this.lblDisplayFormat);
            this.Controls.Add(this.cmbDisplayFormat);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(693, 520);
            this.Name = "Monitor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "MONITOR_TITLE";
            this.Text = "RFIDリーダ モニタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Monitor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Monitor_FormClosed);
            this.Load += new System.EventHandler(this.Monitor_Load);
            this.gbxConnenctInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonitorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressInput)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxConnenctInfo;
        private DevComponents.DotNetBar.LabelX lblName;
        private DevComponents.DotNetBar.LabelX lblIPAddress;
        private DevComponents.DotNetBar.LabelX lblDisplayedName;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvMonitorList;
        private DevComponents.DotNetBar.ButtonX btnFinish;
        private DevComponents.DotNetBar.ButtonX btnRegisiter;
        private DevComponents.DotNetBar.LabelX lblDisplayedFirmware;
        private DevComponents.DotNetBar.LabelX lblFirmware;
        private DevComponents.Editors.IpAddressInput ipAddressInput;
        private DevComponents.DotNetBar.ButtonX btnRef;
        private DevComponents.DotNetBar.ButtonX btnConnect;
        private DevComponents.DotNetBar.LabelX lblLight;
        private DevComponents.DotNetBar.ButtonX btnClear;
        private DevComponents.DotNetBar.LabelX lblPortNo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPortNo;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.LabelX lblStatusLabel;
        private DevComponents.DotNetBar.ButtonX btnErrorDetail;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colNo;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colICTag;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName2;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colAuthority;
        private DevComponents.DotNetBar.LabelX lblDisplayedMACaddress;
        private DevComponents.DotNetBar.LabelX lblMACaddress;
        private DevComponents.DotNetBar.LabelX lblDisplayFormat;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDisplayFormat;
    }
}
