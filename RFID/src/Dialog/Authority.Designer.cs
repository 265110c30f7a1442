#pragma warning disable CA1416, CS0436

namespace RFID.Dialog;

partial class Authority
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(Authority));
        this.btnOK = new DevComponents.DotNetBar.ButtonX();
        this.btnCancel = new DevComponents.DotNetBar.ButtonX();
        this.chkAuthority8 = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.chkAuthority7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.chkAuthority6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.chkAuthority5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.chkAuthority4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.chkAuthority3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.chkAuthority2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.chkAuthority1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.lblD1 = new DevComponents.DotNetBar.LabelX();
        this.lblD2 = new DevComponents.DotNetBar.LabelX();
        this.lblD3 = new DevComponents.DotNetBar.LabelX();
        this.lblD4 = new DevComponents.DotNetBar.LabelX();
        this.lblD5 = new DevComponents.DotNetBar.LabelX();
        this.lblD6 = new DevComponents.DotNetBar.LabelX();
        this.lblD7 = new DevComponents.DotNetBar.LabelX();
        this.lblD8 = new DevComponents.DotNetBar.LabelX();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        this.btnOK.Location = new System.Drawing.Point(75, 86);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.btnOK.TabIndex = 16;
        this.btnOK.Text = "OK";
        this.btnOK.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(156, 86);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.btnCancel.TabIndex = 17;
        this.btnCancel.Tag = "AUTHORITY_CANCEL";
        this.btnCancel.Text = "キャンセル";
        this.btnCancel.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // chkAuthority8
        // 
        // 
        // 
        // 
        this.chkAuthority8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.chkAuthority8.Location = new System.Drawing.Point(12, 35);
        this.chkAuthority8.Name = "chkAuthority8";
        this.chkAuthority8.Size = new System.Drawing.Size(16, 23);
        this.chkAuthority8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.chkAuthority8.TabIndex = 8;
        // 
        // chkAuthority7
        // 
        // 
        // 
        // 
        this.chkAuthority7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.chkAuthority7.Location = new System.Drawing.Point(34, 35);
        this.chkAuthority7.Name = "chkAuthority7";
        this.chkAuthority7.Size = new System.Drawing.Size(16, 23);
        this.chkAuthority7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.chkAuthority7.TabIndex = 9;
        // 
        // chkAuthority6
        // 
        // 
        // 
        // 
        this.chkAuthority6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.chkAuthority6.Location = new System.Drawing.Point(56, 35);
        this.chkAuthority6.Name = "chkAuthority6";
        this.chkAuthority6.Size = new System.Drawing.Size(16, 23);
        this.chkAuthority6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.chkAuthority6.TabIndex = 10;
        // 
        // chkAuthority5
        // 
        // 
        // 
        // 
        this.chkAuthority5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.chkAuthority5.Location = new System.Drawing.Point(78, 35);
        this.chkAuthority5.Name = "chkAuthority5";
        this.chkAuthority5.Size = new System.Drawing.Size(16, 23);
        this.chkAuthority5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.chkAuthority5.TabIndex = 11;
        // 
        // chkAuthority4
        // 
        // 
        // 
        // 
        this.chkAuthority4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.chkAuthority4.Location = new System.Drawing.Point(100, 35);
        this.chkAuthority4.Name = "chkAuthority4";
        this.chkAuthority4.Size = new System.Drawing.Size(16, 23);
        this.chkAuthority4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.chkAuthority4.TabIndex = 12;
        // 
        // chkAuthority3
        // 
        // 
        // 
        // 
        this.chkAuthority3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.chkAuthority3.Location = new System.Drawing.Point(119, 35);
        this.chkAuthority3.Name = "chkAuthority3";
        this.chkAuthority3.Size = new System.Drawing.Size(16, 23);
        this.chkAuthority3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.chkAuthority3.TabIndex = 13;
        // 
        // chkAuthority2
        // 
        // 
        // 
        // 
        this.chkAuthority2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.chkAuthority2.Location = new System.Drawing.Point(141, 35);
        this.chkAuthority2.Name = "chkAuthority2";
        this.chkAuthority2.Size = new System.Drawing.Size(16, 23);
        this.chkAuthority2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.chkAuthority2.TabIndex = 14;
        // 
        // chkAuthority1
        // 
        // 
        // 
        // 
        this.chkAuthority1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.chkAuthority1.Location = new System.Drawing.Point(163, 35);
        this.chkAuthority1.Name = "chkAuthority1";
        this.chkAuthority1.Size = new System.Drawing.Size(16, 23);
        this.chkAuthority1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.chkAuthority1.TabIndex = 15;
        // 
        // lblD1
        // 
        this.lblD1.BackColor = System.Drawing.Color.Transparent;
        // 
        // 
        // 
        this.lblD1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.lblD1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblD1.Location = new System.Drawing.Point(163, 12);
        this.lblD1.Name = "lblD1";
        this.lblD1.Size = new System.Drawing.Size(22, 23);
        this.lblD1.TabIndex = 7;
        this.lblD1.Text = "D1";
        // 
        // lblD2
        // 
        this.lblD2.BackColor = System.Drawing.Color.Transparent;
        // 
        // 
        // 
        this.lblD2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.lblD2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblD2.Location = new System.Drawing.Point(141, 12);
        this.lblD2.Name = "lblD2";
        this.lblD2.Size = new System.Drawing.Size(22, 23);
        this.lblD2.TabIndex = 6;
        this.lblD2.Text = "D2";
        // 
        // lblD3
        // 
        this.lblD3.BackColor = System.Drawing.Color.Transparent;
        // 
        // 
        // 
        this.lblD3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.lblD3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblD3.Location = new System.Drawing.Point(119, 12);
        this.lblD3.Name = "lblD3";
        this.lblD3.Size = new System.Drawing.Size(22, 23);
        this.lblD3.TabIndex = 5;
        this.lblD3.Text = "D3";
        // 
        // lblD4
        // 
        this.lblD4.BackColor = System.Drawing.Color.Transparent;
        // 
        // 
        // 
        this.lblD4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.lblD4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblD4.Location = new System.Drawing.Point(100, 12);
        this.lblD4.Name = "lblD4";
        this.lblD4.Size = new System.Drawing.Size(22, 23);
        this.lblD4.TabIndex = 4;
        this.lblD4.Text = "D4";
        // 
        // lblD5
        // 
        this.lblD5.BackColor = System.Drawing.Color.Transparent;
        // 
        // 
        // 
        this.lblD5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.lblD5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblD5.Location = new System.Drawing.Point(78, 12);
        this.lblD5.Name = "lblD5";
        this.lblD5.Size = new System.Drawing.Size(22, 23);
        this.lblD5.TabIndex = 3;
        this.lblD5.Text = "D5";
        // 
        // lblD6
        // 
        this.lblD6.BackColor = System.Drawing.Color.Transparent;
        // 
        // 
        // 
        this.lblD6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.lblD6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblD6.Location = new System.Drawing.Point(56, 12);
        this.lblD6.Name = "lblD6";
        this.lblD6.Size = new System.Drawing.Size(22, 23);
        this.lblD6.TabIndex = 2;
        this.lblD6.Text = "D6";
        // 
        // lblD7
        // 
        this.lblD7.BackColor = System.Drawing.Color.Transparent;
        // 
        // 
        // 
        this.lblD7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.lblD7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblD7.Location = new System.Drawing.Point(34, 12);
        this.lblD7.Name = "lblD7";
        this.lblD7.Size = new System.Drawing.Size(22, 23);
        this.lblD7.TabIndex = 1;
        this.lblD7.Text = "D7";
        // 
        // lblD8
        // 
        this.lblD8.BackColor = System.Drawing.Color.Transparent;
        // 
        // 
        // 
        this.lblD8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.lblD8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblD8.Location = new System.Drawing.Point(12, 12);
        this.lblD8.Name = "lblD8";
        this.lblD8.Size = new System.Drawing.Size(22, 23);
        this.lblD8.TabIndex = 0;
        this.lblD8.Text = "D8";
        // 
        // Authority
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(243, 121);
        this.Controls.Add(this.lblD1);
        this.Controls.Add(this.lblD2);
        this.Controls.Add(this.lblD3);
        this.Controls.Add(this.lblD4);
        this.Controls.Add(this.lblD5);
        this.Controls.Add(this.lblD6);
        this.Controls.Add(this.lblD7);
        this.Controls.Add(this.lblD8);
        this.Controls.Add(this.chkAuthority1);
        this.Controls.Add(this.chkAuthority2);
        this.Controls.Add(this.chkAuthority3);
        this.Controls.Add(this.chkAuthority4);
        this.Controls.Add(this.chkAuthority5);
        this.Controls.Add(this.chkAuthority6);
        this.Controls.Add(this.chkAuthority7);
        this.Controls.Add(this.chkAuthority8);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Authority";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Tag = "AUTHORITY_TITLE";
        this.Text = "権限";
        this.ResumeLayout(false);
    }

    #endregion

    private DevComponents.DotNetBar.ButtonX btnOK;
    private DevComponents.DotNetBar.ButtonX btnCancel;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthority8;
    private DevComponents.DotNetBar.LabelX lblD8;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthority7;
    private DevComponents.DotNetBar.LabelX lblD7;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthority6;
    private DevComponents.DotNetBar.LabelX lblD6;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthority5;
    private DevComponents.DotNetBar.LabelX lblD5;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthority4;
    private DevComponents.DotNetBar.LabelX lblD4;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthority3;
    private DevComponents.DotNetBar.LabelX lblD3;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthority2;
    private DevComponents.DotNetBar.LabelX lblD2;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthority1;
    private DevComponents.DotNetBar.LabelX lblD1;
}
