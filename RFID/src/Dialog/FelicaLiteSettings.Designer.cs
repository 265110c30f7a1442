namespace RFID.Dialog
{
    partial class FelicaLiteSettings
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            this.components = new System.ComponentModel.Container();
            this.chkStoreFeliCaData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbName1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbName2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblName1 = new DevComponents.DotNetBar.LabelX();
            this.lblName2 = new DevComponents.DotNetBar.LabelX();
            this.lblNote = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            // 
            // chkStoreFeliCaData
            // 
            this.chkStoreFeliCaData.BackColor = System.Drawing.Color.Transparent;
            this.chkStoreFeliCaData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStoreFeliCaData.Location = new System.Drawing.Point(12, 10);
            this.chkStoreFeliCaData.Name = "chkStoreFeliCaData";
            this.chkStoreFeliCaData.AutoSize = true;
            this.chkStoreFeliCaData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkStoreFeliCaData.TabIndex = 1;
            this.chkStoreFeliCaData.Tag = "FELICALITESETTINGS_STORE_FELICA_DATA";
            this.chkStoreFeliCaData.Text = "FeliCa Lite-Sのブロックのデータを共有メモリの名称1および名称2に格納する";
            this.chkStoreFeliCaData.TextColor = System.Drawing.Color.Black;
            this.chkStoreFeliCaData.CheckedChanged += new System.EventHandler(this.ChkStoreFeliCaData_CheckedChanged);
            // 
            // cmbName1
            // 
            this.cmbName1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbName1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbName1.FormattingEnabled = true;
            this.cmbName1.ItemHeight = 14;
            this.cmbName1.Location = new System.Drawing.Point(30, 43);
            this.cmbName1.Name = "cmbName1";
            this.cmbName1.Size = new System.Drawing.Size(142, 20);
            this.cmbName1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbName1.TabIndex = 2;
            // 
            // cmbName2
            // 
            this.cmbName2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbName2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbName2.FormattingEnabled = true;
            this.cmbName2.ItemHeight = 14;
            this.cmbName2.Location = new System.Drawing.Point(30, 78);
            this.cmbName2.Name = "cmbName2";
            this.cmbName2.Size = new System.Drawing.Size(142, 20);
            this.cmbName2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbName2.TabIndex = 3;
            // 
            // lblName1
            // 
            this.lblName1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblName1.ForeColor = System.Drawing.Color.Black;
            this.lblName1.Location = new System.Drawing.Point(182, 43);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(68, 23);
            this.lblName1.Tag = "FELICALITESETTINGS_NAME1";
            this.lblName1.Text = "-> 名称1";
            // 
            // lblName2
            // 
            this.lblName2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblName2.ForeColor = System.Drawing.Color.Black;
            this.lblName2.Location = new System.Drawing.Point(182, 78);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(68, 23);
            this.lblName2.Tag = "FELICALITESETTINGS_NAME2";
            this.lblName2.Text = "-> 名称2";
            // 
            // lblNote
            // 
            this.lblNote.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNote.ForeColor = System.Drawing.Color.Black;
            this.lblNote.Location = new System.Drawing.Point(30, 108);
            this.lblNote.Name = "lblName2";
            this.lblNote.Size = new System.Drawing.Size(430, 46);
            this.lblNote.Tag = "FELICALITESETTINGS_NOTE";
            this.lblNote.WordWrap = true;
            this.lblNote.Text = "注意: \"FeliCa Lite-Sのブロックのデータを共有メモリの名称1および名称2に格納する\"のチェックボックスがオンの場合、タグリストに登録された名称1および名称2の内容は無視されます。";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(320, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(400, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "COMMON_CANCEL";
            this.btnCancel.Text = "キャンセル";
            // 
            // FelicaLiteSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 210);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Load += new System.EventHandler(this.FelicaLiteSettings_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Tag = "FELICALITESETTINGS_TITLE";
            this.Text = "FeliCa Lite-S用設定";
            this.Controls.Add(this.chkStoreFeliCaData);
            this.Controls.Add(this.cmbName1);
            this.Controls.Add(this.cmbName2);
            this.Controls.Add(this.lblName1);
            this.Controls.Add(this.lblName2);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX chkStoreFeliCaData;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbName1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbName2;
        private DevComponents.DotNetBar.LabelX lblName1;
        private DevComponents.DotNetBar.LabelX lblName2;
        private DevComponents.DotNetBar.LabelX lblNote;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
