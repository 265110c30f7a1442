/*
 * Edits an authority bitmask as eight check boxes, with chkAuthority1 standing for bit 0 and
 * chkAuthority8 for bit 7. The constructor takes the starting value and InitializeData copies its
 * bits into the boxes. OK writes the boxes back into SelectedAuthority and closes. Cancel closes
 * and leaves the field as it was passed in, so the caller reads SelectedAuthority once the dialog
 * returns.
 */
using System;
using System.Windows.Forms;
using CommonLibrary.MultiLanguage;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.GlobalHelper.ExceptionManager;

namespace RFID.Dialog;

public partial class Authority : Form
{
    /// <summary>
    /// 選択したデータ
    /// </summary>
    public uint SelectedAuthority;

    /// <summary>
    /// Constructor
    /// </summary>
    public Authority(object auth)
    {
        InitializeComponent();
        MultiLanguage.Instance.UpdateStrings(this, null);
        // Unboxing needs a boxed uint exactly; a boxed int or ushort throws InvalidCastException
        // here.
        SelectedAuthority = (uint)auth;
        InitializeData();
    }

    private void InitializeData()
    {
        // The ushort cast keeps the low 16 bits, but only bits 0–7 are read; for example, 0x05
        // checks chkAuthority1 and chkAuthority3.
        this.chkAuthority1.Checked = GlobalFunction.GetBitAtPosition((ushort)this.SelectedAuthority, 0);
        this.chkAuthority2.Checked = GlobalFunction.GetBitAtPosition((ushort)this.SelectedAuthority, 1);
        this.chkAuthority3.Checked = GlobalFunction.GetBitAtPosition((ushort)this.SelectedAuthority, 2);
        this.chkAuthority4.Checked = GlobalFunction.GetBitAtPosition((ushort)this.SelectedAuthority, 3);
        this.chkAuthority5.Checked = GlobalFunction.GetBitAtPosition((ushort)this.SelectedAuthority, 4);
        this.chkAuthority6.Checked = GlobalFunction.GetBitAtPosition((ushort)this.SelectedAuthority, 5);
        this.chkAuthority7.Checked = GlobalFunction.GetBitAtPosition((ushort)this.SelectedAuthority, 6);
        this.chkAuthority8.Checked = GlobalFunction.GetBitAtPosition((ushort)this.SelectedAuthority, 7);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            // At least one box must be checked; otherwise a message is shown, the dialog stays
            // open and SelectedAuthority keeps its earlier value.
            if (!this.chkAuthority1.Checked && !this.chkAuthority2.Checked && !this.chkAuthority3.Checked && !this.chkAuthority4.Checked && !this.chkAuthority5.Checked && !this.chkAuthority6.Checked && !this.chkAuthority7.Checked && !this.chkAuthority8.Checked)
            {
                MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_63"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Clearing first means any bit above 7 in the incoming value is dropped; with boxes 1
            // and 4 checked the result is 0x09.
            this.SelectedAuthority = 0;
            GlobalFunction.SetBitAtPosition(ref this.SelectedAuthority, 0, this.chkAuthority1.Checked);
            GlobalFunction.SetBitAtPosition(ref this.SelectedAuthority, 1, this.chkAuthority2.Checked);
            GlobalFunction.SetBitAtPosition(ref this.SelectedAuthority, 2, this.chkAuthority3.Checked);
            GlobalFunction.SetBitAtPosition(ref this.SelectedAuthority, 3, this.chkAuthority4.Checked);
            GlobalFunction.SetBitAtPosition(ref this.SelectedAuthority, 4, this.chkAuthority5.Checked);
            GlobalFunction.SetBitAtPosition(ref this.SelectedAuthority, 5, this.chkAuthority6.Checked);
            GlobalFunction.SetBitAtPosition(ref this.SelectedAuthority, 6, this.chkAuthority7.Checked);
            GlobalFunction.SetBitAtPosition(ref this.SelectedAuthority, 7, this.chkAuthority8.Checked);
            this.Close();
        }
        catch (Exception ex)
        {
            // A failure is only logged, so the dialog stays open.
            ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
        }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        try
        {
            this.Close();
        }
        catch (Exception ex)
        {
            ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
        }
    }
}
