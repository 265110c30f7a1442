namespace RFID.Dialog
{
    partial class SlaveSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlaveSetting));
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblSendWaitTime = new DevComponents.DotNetBar.LabelX();
            this.itiSendWaitTime = new DevComponents.Editors.IntegerInput();
            this.lblSec = new DevComponents.DotNetBar.LabelX();
            this.lblCyclic = new DevComponents.DotNetBar.LabelX();
            this.rdbKeep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbReset = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.itiSendWaitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(155, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.TextColor = System.Drawing.Color.Black;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "COMMON_CANCEL";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.TextColor = System.Drawing.Color.Black;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSendWaitTime
            // 
            this.lblSendWaitTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendWaitTime.ForeColor = System.Drawing.Color.Black;
            this.lblSendWaitTime.Location = new System.Drawing.Point(12, 12);
            this.lblSendWaitTime.Name = "lblSendWaitTime";
            this.lblSendWaitTime.Size = new System.Drawing.Size(94, 19);
            this.lblSendWaitTime.TabIndex = 0;
            this.lblSendWaitTime.Tag = "SLAVESETTING_SENDWAITIME";
            this.lblSendWaitTime.Text = "送信待ち時間：";
            // 
            // itiSendWaitTime
            // 
            this.itiSendWaitTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.itiSendWaitTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itiSendWaitTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.itiSendWaitTime.ForeColor = System.Drawing.Color.Black;
            this.itiSendWaitTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.itiSendWaitTime.Location = new System.Drawing.Point(195, 12);
            this.itiSendWaitTime.MaxValue = 255;
            this.itiSendWaitTime.MinValue = 0;
            this.itiSendWaitTime.Name = "itiSendWaitTime";
            this.itiSendWaitTime.ShowUpDown = true;
            this.itiSendWaitTime.Size = new System.Drawing.Size(60, 19);
            this.itiSendWaitTime.TabIndex = 1;
            // 
            // lblSec
            // 
            this.lblSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSec.ForeColor = System.Drawing.Color.Black;
            this.lblSec.Location = new System.Drawing.Point(261, 12);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(50, 19);
            this.lblSec.TabIndex = 2;
            this.lblSec.Tag = "RFID_MSECOND";
            this.lblSec.Text = "[ミリ秒]";
            // 
            // lblCyclic
            // 
            this.lblCyclic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCyclic.ForeColor = System.Drawing.Color.Black;
            this.lblCyclic.Location = new System.Drawing.Point(12, 37);
            this.lblCyclic.Name = "lblCyclic";
            this.lblCyclic.Size = new System.Drawing.Size(150, 19);
            this.lblCyclic.TabIndex = 3;
            this.lblCyclic.Tag = "SLAVESETTING_CYCLIC";
            this.lblCyclic.Text = "サイクリック伝送停止時：";
            // 
            // rdbKeep
            // 
            this.rdbKeep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbKeep.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbKeep.Location = new System.Drawing.Point(161, 33);
            this.rdbKeep.Name = "rdbKeep";
            this.rdbKeep.Size = new System.Drawing.Size(178, 23);
            this.rdbKeep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdbKeep.TabIndex = 4;
            this.rdbKeep.Tag = "SLAVESETTING_KEEP";
            this.rdbKeep.Text = "RY/RWwの値を保持する";
            this.rdbKeep.TextColor = System.Drawing.Color.Black;
            this.rdbKeep.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // rdbReset
            // 
            this.rdbReset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbReset.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbReset.Location = new System.Drawing.Point(161, 57);
            this.rdbReset.Name = "rdbReset";
            this.rdbReset.Size = new System.Drawing.Size(178, 23);
            this.rdbReset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdbReset.TabIndex = 5;
            this.rdbReset.Tag = "SLAVESETTING_RESET";
            this.rdbReset.Text = "RY/RWwに初期値をセットする";
            this.rdbReset.TextColor = System.Drawing.Color.Black;
            this.rdbReset.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // SlaveSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(343, 121);
            this.Controls.Add(this.rdbReset);
            this.Controls.Add(this.rdbKeep);
            this.Controls.Add(this.lblCyclic);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.itiSendWaitTime);
            this.Controls.Add(this.lblSendWaitTime);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlaveSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "SLAVESETTING_TITLE";
            this.Text = "CC-Link IE Field Basicスレーブ設定";
            this.Load += new System.EventHandler(this.SlaveSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.itiSendWaitTime)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblSendWaitTime;
        internal DevComponents.Editors.IntegerInput itiSendWaitTime;
        private DevComponents.DotNetBar.LabelX lblSec;
        private DevComponents.DotNetBar.LabelX lblCyclic;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbKeep;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbReset;
    }
}
