#pragma warning disable CA1416, CS0436

namespace RFID.Dialog;

partial class ErrorStatus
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
        var dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorStatus));
        this.dgvErrorStatus = new DevComponents.DotNetBar.Controls.DataGridViewX();
        this.colNo = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
        this.colError = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
        this.colDetail = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
        ((System.ComponentModel.ISupportInitialize)(this.dgvErrorStatus)).BeginInit();
        this.SuspendLayout();
        // 
        // dgvErrorStatus
        // 
        this.dgvErrorStatus.AllowUserToAddRows = false;
        this.dgvErrorStatus.AllowUserToDeleteRows = false;
        this.dgvErrorStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                       | System.Windows.Forms.AnchorStyles.Right)));
        this.dgvErrorStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvErrorStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colError,
            this.colDetail});
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvErrorStatus.DefaultCellStyle = dataGridViewCellStyle3;
        this.dgvErrorStatus.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
        this.dgvErrorStatus.Location = new System.Drawing.Point(12, 12);
        this.dgvErrorStatus.MultiSelect = false;
        this.dgvErrorStatus.Name = "dgvErrorStatus";
        this.dgvErrorStatus.RowHeadersVisible = false;
        this.dgvErrorStatus.RowTemplate.Height = 21;
        this.dgvErrorStatus.Size = new System.Drawing.Size(484, 257);
        this.dgvErrorStatus.TabIndex = 0;
        // 
        // colNo
        // 
        this.colNo.HeaderText = "No.";
        this.colNo.Name = "colNo";
        this.colNo.ReadOnly = true;
        this.colNo.Width = 40;
        // 
        // colError
        // 
        this.colError.HeaderText = "エラー";
        this.colError.Name = "colError";
        this.colError.ReadOnly = true;
        this.colError.Width = 150;
        // 
        // colDetail
        // 
        this.colDetail.HeaderText = "詳細";
        this.colDetail.Name = "colDetail";
        this.colDetail.ReadOnly = true;
        this.colDetail.Width = 290;
        // 
        // ErrorStatus
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(508, 281);
        this.Controls.Add(this.dgvErrorStatus);
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ErrorStatus";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Tag = "STATUS_TITLE";
        this.Text = "ErrorStatus";
        this.Load += new System.EventHandler(this.ErrorStatus_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dgvErrorStatus)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private DevComponents.DotNetBar.Controls.DataGridViewX dgvErrorStatus;
    private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colNo;
    private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colError;
    private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colDetail;
}
