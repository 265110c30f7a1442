namespace RFID.Dialog
{
    partial class Property
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Property));
            this.cbxUsePassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.txtPasswordConfirm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCharCode = new DevComponents.DotNetBar.LabelX();
            this.cmbCharCode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // cbxUsePassword
            // 
            this.cbxUsePassword.AutoSize = true;
            // 
            // 
            // 
            this.cbxUsePassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxUsePassword.Location = new System.Drawing.Point(13, 13);
            this.cbxUsePassword.Name = "cbxUsePassword";
            this.cbxUsePassword.Size = new System.Drawing.Size(226, 16);
            this.cbxUsePassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbxUsePassword.TabIndex = 0;
            this.cbxUsePassword.Tag = "PROPERTY_USE_PASSWORD";
            this.cbxUsePassword.Text = "プロジェクトファイルにパスワードを設定する";
            this.cbxUsePassword.TextColor = System.Drawing.Color.Black;
            this.cbxUsePassword.CheckedChanged += new System.EventHandler(this.cbxUsePassword_CheckedChanged);
            // 
            // txtPassword
            // 
            // 
            // 
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(121, 35);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(209, 19);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Tag = "PROPERTY_PASSWORD";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.PreventEnterBeep = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            this.txtPassword.WatermarkText = "パスワード";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "COMMON_CANCEL";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.TextColor = System.Drawing.Color.Black;
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(154, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextColor = System.Drawing.Color.Black;
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPasswordConfirm
            // 
            // 
            // 
            // 
            this.txtPasswordConfirm.Border.Class = "TextBoxBorder";
            this.txtPasswordConfirm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPasswordConfirm.Enabled = false;
            this.txtPasswordConfirm.Location = new System.Drawing.Point(121, 60);
            this.txtPasswordConfirm.MaxLength = 16;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.Size = new System.Drawing.Size(209, 19);
            this.txtPasswordConfirm.TabIndex = 2;
            this.txtPasswordConfirm.Tag = "PROPERTY_PASSWORD_CONFIRM";
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.PreventEnterBeep = true;
            this.txtPasswordConfirm.TextChanged += new System.EventHandler(this.txtPasswordConfirm_TextChanged);
            this.txtPasswordConfirm.WatermarkText = "パスワード（確認用）";
            // 
            // lblCharCode
            // 
            this.lblCharCode.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblCharCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCharCode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblCharCode.Location = new System.Drawing.Point(12, 87);
            this.lblCharCode.Name = "lblCharCode";
            this.lblCharCode.Size = new System.Drawing.Size(152, 23);
            this.lblCharCode.TabIndex = 3;
            this.lblCharCode.Tag = "PROPERTY_CHARACTER_CODE";
            this.lblCharCode.Text = "タグリストの文字コード";
            // 
            // cmbCharCode
            // 
            this.cmbCharCode.DisplayMember = "Text";
            this.cmbCharCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCharCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCharCode.FormattingEnabled = true;
            this.cmbCharCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbCharCode.ItemHeight = 14;
            this.cmbCharCode.Location = new System.Drawing.Point(198, 87);
            this.cmbCharCode.Name = "cmbCharCode";
            this.cmbCharCode.Size = new System.Drawing.Size(132, 20);
            this.cmbCharCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbCharCode.TabIndex = 4;
            this.cmbCharCode.DropDown += new System.EventHandler(this.cmbCharCode_DropDown);
            // 
            // Property
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(335, 155);
            this.Controls.Add(this.cmbCharCode);
            this.Controls.Add(this.lblCharCode);
            this.Controls.Add(this.txtPasswordConfirm);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cbxUsePassword);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Property";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "PROPERTY_TITLE";
            this.Text = "プロジェクト プロパティ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Property_FormClosed);
            this.Load += new System.EventHandler(this.Property_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxUsePassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPasswordConfirm;
        private DevComponents.DotNetBar.LabelX lblCharCode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCharCode;
    }
}
