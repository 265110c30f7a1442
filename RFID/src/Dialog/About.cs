/*
 * Builds a fixed-border dialog with a name label, a version label and an OK button. The
 * constructor lays out the controls, and on Load the current language is applied and the version
 * label is filled from GlobalVariable.SoftwareVersion.
 */
using System;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.MultiLanguage;

namespace RFID.Dialog;

/// <summary>
/// Help > About: the program's name and its software version.
/// </summary>
public class About : Form
{
    /// <summary>
    /// Program name.
    /// </summary>
    private DevComponents.DotNetBar.LabelX lblName;

    /// <summary>
    /// Software version.
    /// </summary>
    private DevComponents.DotNetBar.LabelX lblVersion;

    /// <summary>
    /// Closes the dialog.
    /// </summary>
    private DevComponents.DotNetBar.ButtonX btnOK;

    /// <summary>
    /// Initializes a new instance of the <see cref="About"/> class.
    /// </summary>
    public About()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Sets the texts of the current language and the version.
    /// </summary>
    private void About_Load(object sender, EventArgs e)
    {
        try
        {
            MultiLanguage.Instance.UpdateStrings(this);
            // The language text is the format string and the version fills its {0}. A text with no
            // placeholder shows no version, and a malformed one throws FormatException, which the
            // catch below logs.
            this.lblVersion.Text = string.Format(MultiLanguage.Instance.GetText("ABOUT_VERSION"), GlobalVariable.SoftwareVersion);
        }
        catch (Exception ex)
        {
            ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
        }
    }

    /// <summary>
    /// OK is both the AcceptButton and the CancelButton, so Enter and Esc both close the dialog
    /// with DialogResult.OK.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
        this.lblName = new DevComponents.DotNetBar.LabelX();
        this.lblVersion = new DevComponents.DotNetBar.LabelX();
        this.btnOK = new DevComponents.DotNetBar.ButtonX();
        this.SuspendLayout();
        // 
        // lblName
        // 
        this.lblName.Location = new System.Drawing.Point(12, 12);
        this.lblName.Name = "lblName";
        this.lblName.Size = new System.Drawing.Size(300, 19);
        this.lblName.TabIndex = 0;
        this.lblName.Tag = "MAIN_FORM";
        // 
        // lblVersion
        // 
        this.lblVersion.Location = new System.Drawing.Point(12, 37);
        this.lblVersion.Name = "lblVersion";
        this.lblVersion.Size = new System.Drawing.Size(300, 19);
        this.lblVersion.TabIndex = 1;
        // 
        // btnOK
        // 
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(237, 66);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 2;
        this.btnOK.Text = "OK";
        // 
        // About
        // 
        this.AcceptButton = this.btnOK;
        this.CancelButton = this.btnOK;
        this.ClientSize = new System.Drawing.Size(324, 101);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.lblVersion);
        this.Controls.Add(this.lblName);
        this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "About";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Tag = "ABOUT_TITLE";
        this.Load += new System.EventHandler(this.About_Load);
        this.ResumeLayout(false);
    }
}
