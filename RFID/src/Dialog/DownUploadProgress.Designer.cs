namespace RFID.Dialog
{
    partial class DownUploadProgress
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownUploadProgress));
            this.btnRef = new DevComponents.DotNetBar.ButtonX();
            this.lblIPAddress = new DevComponents.DotNetBar.LabelX();
            this.ipAddressInput = new DevComponents.Editors.IpAddressInput();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnExecute = new DevComponents.DotNetBar.ButtonX();
            this.rtxtMessage = new System.Windows.Forms.RichTextBox();
            this.lblPortNo = new DevComponents.DotNetBar.LabelX();
            this.cmbPortNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressInput)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRef
            // 
            this.btnRef.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRef.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRef.Location = new System.Drawing.Point(247, 12);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(85, 23);
            this.btnRef.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRef.TabIndex = 2;
            this.btnRef.Tag = "DOWNLOAD_REFERENCE";
            this.btnRef.Text = "参照(&R)";
            this.btnRef.TextColor = System.Drawing.Color.Black;
            this.btnRef.ThemeAware = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIPAddress.ForeColor = System.Drawing.Color.Black;
            this.lblIPAddress.Location = new System.Drawing.Point(12, 12);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(71, 23);
            this.lblIPAddress.TabIndex = 0;
            this.lblIPAddress.Tag = "DOWNLOAD_IPADDRESS";
            this.lblIPAddress.Text = "IPアドレス:";
            // 
            // ipAddressInput
            // 
            this.ipAddressInput.AutoOverwrite = true;
            this.ipAddressInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipAddressInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipAddressInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipAddressInput.ButtonFreeText.Visible = true;
            this.ipAddressInput.Location = new System.Drawing.Point(89, 12);
            this.ipAddressInput.Name = "ipAddressInput";
            this.ipAddressInput.Size = new System.Drawing.Size(142, 19);
            this.ipAddressInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipAddressInput.TabIndex = 1;
            this.ipAddressInput.Tag = "";
            // 
            // progressBar
            // 
            this.progressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBar.Location = new System.Drawing.Point(12, 78);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(320, 23);
            this.progressBar.TabIndex = 5;
            this.progressBar.Text = "progressBarX1";
            // 
            // btnExecute
            // 
            this.btnExecute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExecute.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExecute.Location = new System.Drawing.Point(247, 116);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(85, 23);
            this.btnExecute.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExecute.TabIndex = 6;
            this.btnExecute.Tag = "DOWNLOAD_EXECUTE";
            this.btnExecute.Text = "実行 (&E)";
            this.btnExecute.TextColor = System.Drawing.Color.Black;
            this.btnExecute.ThemeAware = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // rtxtMessage
            // 
            this.rtxtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtMessage.Location = new System.Drawing.Point(12, 66);
            this.rtxtMessage.Name = "rtxtMessage";
            this.rtxtMessage.ReadOnly = true;
            this.rtxtMessage.Size = new System.Drawing.Size(320, 44);
            this.rtxtMessage.TabIndex = 16;
            this.rtxtMessage.TabStop = false;
            this.rtxtMessage.Text = "";
            // 
            // lblPortNo
            // 
            this.lblPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNo.ForeColor = System.Drawing.Color.Black;
            this.lblPortNo.Location = new System.Drawing.Point(12, 37);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(71, 23);
            this.lblPortNo.TabIndex = 3;
            this.lblPortNo.Tag = "DOWNLOAD_PORTNO";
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
            this.cmbPortNo.Location = new System.Drawing.Point(89, 37);
            this.cmbPortNo.Name = "cmbPortNo";
            this.cmbPortNo.Size = new System.Drawing.Size(121, 20);
            this.cmbPortNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbPortNo.TabIndex = 4;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "2101";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "2102";
            // 
            // DownUploadProgress
            // 
            this.AcceptButton = this.btnExecute;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 151);
            this.Controls.Add(this.cmbPortNo);
            this.Controls.Add(this.rtxtMessage);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.ipAddressInput);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.btnRef);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownUploadProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "アップロード (PC <- RFID)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownUploadProgress_FormClosed);
            this.Load += new System.EventHandler(this.DownUploadProgress_Load);
            this.Shown += new System.EventHandler(this.DownUploadProgress_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressInput)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnRef;
        private DevComponents.DotNetBar.LabelX lblIPAddress;
        private DevComponents.Editors.IpAddressInput ipAddressInput;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        private DevComponents.DotNetBar.ButtonX btnExecute;
        private System.Windows.Forms.RichTextBox rtxtMessage;
        private DevComponents.DotNetBar.LabelX lblPortNo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPortNo;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
    }
}
