/*
 * Asks the user before going on and offers a check box to stop asking. OK and Cancel return their
 * DialogResult to the caller. Only the OK click stores the check box, so Cancel or Esc leaves the
 * setting unchanged.
 */
using System;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.GlobalHelper.Configuration;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.MultiLanguage;

namespace RFID.Dialog;

/// <summary>
/// Monitor's notice before the names are shown in hex; "don't show again" turns it off in the INI.
/// </summary>
public class RememberInfoMessage : Form
{
    /// <summary>
    /// The notice.
    /// </summary>
    private DevComponents.DotNetBar.LabelX lblMessage;

    /// <summary>
    /// Don't show the notice again.
    /// </summary>
    private DevComponents.DotNetBar.Controls.CheckBoxX chkNotShowAgain;

    /// <summary>
    /// Goes on.
    /// </summary>
    private DevComponents.DotNetBar.ButtonX btnOK;

    /// <summary>
    /// Stops.
    /// </summary>
    private DevComponents.DotNetBar.ButtonX btnCancel;

    /// <summary>
    /// Initializes a new instance of the <see cref="RememberInfoMessage"/> class.
    /// </summary>
    public RememberInfoMessage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Sets the texts of the current language.
    /// </summary>
    private void RememberInfoMessage_Load(object sender, EventArgs e)
    {
        try
        {
            MultiLanguage.Instance.UpdateStrings(this);
        }
        catch (Exception ex)
        {
            ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
        }
    }

    /// <summary>
    /// Goes on; with "don't show again" checked, the notice is turned off in the INI ([ShowDialog] RememberInfoMessage=1).
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            // When the box is unchecked nothing is written, and nothing in this dialog sets the
            // notice back on.
            if (this.chkNotShowAgain.Checked)
            {
                // Enter also reaches this handler, because btnOK is the AcceptButton and Enter
                // clicks it.
                ConfigurationData.Default.SetValue(INIFile.SHOW_DIALOG, INIFile.REMEMBER_INFO_MESSAGE, INIFile.NOT_SHOW_MESSAGE);
            }
        }
        catch (Exception ex)
        {
            // A failed write is only logged, and the dialog still closes with OK.
            ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
        }
    }

    /// <summary>
    /// Esc maps to btnCancel, which has no Click handler, so it only closes the dialog with
    /// DialogResult.Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblMessage = new DevComponents.DotNetBar.LabelX();
        this.chkNotShowAgain = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.btnOK = new DevComponents.DotNetBar.ButtonX();
        this.btnCancel = new DevComponents.DotNetBar.ButtonX();
        this.SuspendLayout();
        // 
        // lblMessage
        // 
        this.lblMessage.Location = new System.Drawing.Point(12, 12);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new System.Drawing.Size(360, 50);
        this.lblMessage.TabIndex = 0;
        this.lblMessage.Tag = "REMEMBERINFO_MESSAGE";
        this.lblMessage.WordWrap = true;
        // 
        // chkNotShowAgain
        // 
        this.chkNotShowAgain.Location = new System.Drawing.Point(12, 68);
        this.chkNotShowAgain.Name = "chkNotShowAgain";
        this.chkNotShowAgain.Size = new System.Drawing.Size(360, 19);
        this.chkNotShowAgain.TabIndex = 1;
        this.chkNotShowAgain.Tag = "REMEMBERINFO_NOT_SHOW_AGAIN";
        // 
        // btnOK
        // 
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(216, 96);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 2;
        this.btnOK.Text = "OK";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(297, 96);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Tag = "COMMON_CANCEL";
        // 
        // RememberInfoMessage
        // 
        this.AcceptButton = this.btnOK;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(384, 131);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.chkNotShowAgain);
        this.Controls.Add(this.lblMessage);
        this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "RememberInfoMessage";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Tag = "MAIN_FORM";
        this.Load += new System.EventHandler(this.RememberInfoMessage_Load);
        this.ResumeLayout(false);
    }
}
