namespace RFID.Dialog
{
    partial class TagListDownload
    {
        private delegate void SetControlState(bool isDownloading);

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvDownloadList;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnExecute;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSelectAll;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colCheck;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colName;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colIPAddress;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colPortNo;
        private DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn colProgress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagListDownload));
            this.dgvDownloadList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnExecute = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.chkSelectAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.colCheck = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.colName = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colIPAddress = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colPortNo = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colProgress = new DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDownloadList
            // 
            this.dgvDownloadList.AllowUserToAddRows = false;
            this.dgvDownloadList.AllowUserToResizeRows = false;
            this.dgvDownloadList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDownloadList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDownloadList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDownloadList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colName,
            this.colIPAddress,
            this.colPortNo,
            this.colProgress});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDownloadList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDownloadList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvDownloadList.Location = new System.Drawing.Point(12, 12);
            this.dgvDownloadList.MultiSelect = false;
            this.dgvDownloadList.Name = "dgvDownloadList";
            this.dgvDownloadList.RowHeadersVisible = false;
            this.dgvDownloadList.RowTemplate.Height = 21;
            this.dgvDownloadList.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dgvDownloadList.Size = new System.Drawing.Size(428, 192);
            this.dgvDownloadList.TabIndex = 0;
            this.dgvDownloadList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDownloadList_CellValueChanged);
            this.dgvDownloadList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDownloadList_RowsAdded);
            this.dgvDownloadList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvDownloadList_RowsRemoved);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnAdd.Location = new System.Drawing.Point(12, 210);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Tag = "DOWNLOAD_TAG_ADD";
            this.btnAdd.Text = "追加 (&A)";
            this.btnAdd.TextColor = System.Drawing.Color.Black;
            this.btnAdd.ThemeAware = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExecute.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnExecute.Enabled = false;
            this.btnExecute.Location = new System.Drawing.Point(355, 210);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(85, 23);
            this.btnExecute.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnExecute.TabIndex = 4;
            this.btnExecute.Tag = "DOWNLOAD_TAG_EXECUTE";
            this.btnExecute.Text = "実行 (&E)";
            this.btnExecute.TextColor = System.Drawing.Color.Black;
            this.btnExecute.ThemeAware = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDelete.Location = new System.Drawing.Point(103, 210);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(85, 23);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Tag = "DOWNLOAD_TAG_DELETE";
            this.btnDelete.Text = "削除 (&D)";
            this.btnDelete.TextColor = System.Drawing.Color.Black;
            this.btnDelete.ThemeAware = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(262, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "DOWNLOAD_TAG_CANCEL_BUTTON";
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.TextColor = System.Drawing.Color.Black;
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkSelectAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSelectAll.Location = new System.Drawing.Point(15, 15);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(13, 13);
            this.chkSelectAll.TabIndex = 5;
            this.chkSelectAll.TabStop = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // colCheck
            // 
            this.colCheck.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.colCheck.Checked = true;
            this.colCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.colCheck.CheckValue = null;
            this.colCheck.DataPropertyName = "IsSelect";
            dataGridViewCellStyle3.NullValue = "false";
            this.colCheck.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCheck.Width = 40;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "RFIDName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.colName.DefaultCellStyle = dataGridViewCellStyle4;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colIPAddress
            // 
            this.colIPAddress.DataPropertyName = "IpAddress";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.colIPAddress.DefaultCellStyle = dataGridViewCellStyle5;
            this.colIPAddress.HeaderText = "IPアドレス";
            this.colIPAddress.Name = "colIPAddress";
            this.colIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIPAddress.Width = 90;
            // 
            // colPortNo
            // 
            this.colPortNo.DataPropertyName = "PortNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.colPortNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPortNo.HeaderText = "ポート番号";
            this.colPortNo.Name = "colPortNo";
            this.colPortNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPortNo.Width = 90;
            // 
            // colProgress
            // 
            this.colProgress.DataPropertyName = "DownloadProgress";
            this.colProgress.HeaderText = "ダウンロード進捗";
            this.colProgress.Name = "colProgress";
            this.colProgress.Text = null;
            this.colProgress.TextVisible = true;
            this.colProgress.BeforeCellPaint += new System.EventHandler<DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs>(this.progressbar_BeforeCellPaint);
            // 
            // TagListDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 242);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvDownloadList);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(468, 281);
            this.Name = "TagListDownload";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "DOWNLOAD_TAG_TITLE";
            this.Text = "タグリスト ダウンロード(PC -> RFID)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TagListDownload_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TagListDownload_FormClosed);
            this.Load += new System.EventHandler(this.TagListDownload_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
