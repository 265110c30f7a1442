/*
 * Shows errors in a read-only three-column grid; on Load the column tags are set before
 * UpdateStrings so those headers get localized too.
 */
using System;
using System.Windows.Forms;
using CommonLibrary.MultiLanguage;

namespace RFID.Dialog;

public partial class ErrorStatus : Form
{
    // コンストラクター
    public ErrorStatus()
    {
        InitializeComponent();
    }

    private void ErrorStatus_Load(object sender, EventArgs e)
    {
        SetTagName();
        MultiLanguage.Instance.UpdateStrings(this, null);
    }

    private void SetTagName()
    {
        this.colDetail.Tag = "STATUS_DETAIL";
        this.colError.Tag = "STATUS_ERROR";
    }
}
