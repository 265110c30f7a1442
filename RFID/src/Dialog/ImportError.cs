/*
 * Shows an import's refused rows in a read-only, two-column grid. The constructor fills one grid
 * row per list entry, in list order, before the form is shown. The Load handler then applies the
 * current language to the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.MultiLanguage;

namespace RFID.Dialog;

/// <summary>
/// Lists the rows that a tag-list import refused: each raw row and the reason.
/// </summary>
public class ImportError : Form
{
    /// <summary>
    /// Refused rows.
    /// </summary>
    private DevComponents.DotNetBar.Controls.DataGridViewX dgvImportError;

    /// <summary>
    /// Raw row of the imported file.
    /// </summary>
    private DataGridViewTextBoxColumn colData;

    /// <summary>
    /// Why the row was refused.
    /// </summary>
    private DataGridViewTextBoxColumn colType;

    /// <summary>
    /// Closes the dialog.
    /// </summary>
    private DevComponents.DotNetBar.ButtonX btnOK;

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportError"/> class.
    /// </summary>
    /// <param name="importErrorList">The refused rows.</param>
    public ImportError(List<ImportErrorDC> importErrorList)
    {
        this.InitializeComponent();
        // An empty list leaves the grid empty, and a null list makes the constructor throw
        // NullReferenceException.
        foreach (ImportErrorDC importError in importErrorList)
        {
            // Values fill cells in column order, so ErrorData goes into colData and ErrorType into
            // colType, as Columns.AddRange set them. AllowUserToAddRows is false, so the grid has
            // no trailing new row.
            this.dgvImportError.Rows.Add(importError.ErrorData, importError.ErrorType);
        }
    }

    /// <summary>
    /// Sets the texts of the current language.
    /// </summary>
    private void ImportError_Load(object sender, EventArgs e)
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
    /// FormBorderStyle keeps its default, so the form can be resized. The anchors make the grid
    /// grow with the form and keep OK at the bottom right.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportError));
        this.dgvImportError = new DevComponents.DotNetBar.Controls.DataGridViewX();
        this.colData = new DataGridViewTextBoxColumn();
        this.colType = new DataGridViewTextBoxColumn();
        this.btnOK = new DevComponents.DotNetBar.ButtonX();
        ((System.ComponentModel.ISupportInitialize)(this.dgvImportError)).BeginInit();
        this.SuspendLayout();
        // 
        // dgvImportError
        // 
        this.dgvImportError.AllowUserToAddRows = false;
        this.dgvImportError.AllowUserToDeleteRows = false;
        this.dgvImportError.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.dgvImportError.Columns.AddRange(new DataGridViewColumn[] { this.colData, this.colType });
        this.dgvImportError.Location = new System.Drawing.Point(12, 12);
        this.dgvImportError.Name = "dgvImportError";
        this.dgvImportError.ReadOnly = true;
        this.dgvImportError.RowHeadersVisible = false;
        this.dgvImportError.Size = new System.Drawing.Size(484, 228);
        this.dgvImportError.TabIndex = 0;
        // 
        // colData
        // 
        this.colData.Name = "colData";
        this.colData.Tag = "IMPORTERROR_DATA";
        this.colData.Width = 300;
        // 
        // colType
        // 
        this.colType.Name = "colType";
        this.colType.Tag = "IMPORTERROR_TYPE";
        this.colType.Width = 180;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(421, 246);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 1;
        this.btnOK.Text = "OK";
        // 
        // ImportError
        // 
        this.AcceptButton = this.btnOK;
        this.CancelButton = this.btnOK;
        this.ClientSize = new System.Drawing.Size(508, 281);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.dgvImportError);
        this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ImportError";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Tag = "IMPORTERROR_TITLE";
        this.Load += new System.EventHandler(this.ImportError_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dgvImportError)).EndInit();
        this.ResumeLayout(false);
    }
}
