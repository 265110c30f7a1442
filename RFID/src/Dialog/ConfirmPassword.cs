using System;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.MultiLanguage;
using CommonLibrary.Common;

namespace RFID.Dialog
{
    /// <summary>
    /// Dialog to enter or confirm a password.
    /// </summary>
    public partial class ConfirmPassword : Form
    {
        #region Public variable

        /// <summary>
        /// ConfirmPassword DialogResult.
        /// </summary>
        public DialogResult ConfirmResult;

        #endregion

        #region Private variable
        /// <summary>
        /// パスワード
        /// </summary>
        private byte[] confirmPassword;

        /// <summary>
        /// パスワード
        /// </summary>
        public String Password = String.Empty;
        #endregion

        #region ConfirmPassword
        /// <summary>
        /// This method is used to initialize the ConfirmPassword.
        /// This is constructor of ConfirmPassword.
        /// </summary>
        /// <param name="password">this parameter is Encoding's bytes to compare with user input password.</param>
        public ConfirmPassword(byte[] password)
        {
            InitializeComponent();
            //// Update language to items.
            MultiLanguage.Instance.UpdateStrings(this);
            // Verify mode: a non-null stored password makes OK compare the typed text against it,
            // and Password stays empty.
            this.confirmPassword = password;
            this.Password = string.Empty;
        }

        /// <summary>
        /// This method is used to initialize the ConfirmPassword.
        /// This is constructor of ConfirmPassword.
        /// </summary>
        /// <param name="password">User enter password</param>
        /// <param name="form">owner of the dialog receive by parameter.</param>
        public ConfirmPassword(string password, Form form)
        {
            InitializeComponent();
            //// Update language to items.
            MultiLanguage.Instance.UpdateStrings(this);
            // Entry mode: a null stored password makes OK accept whatever was typed and hand it
            // back through Password.
            this.confirmPassword = null;
            this.Password = password;
            // Must run after Password is assigned and after InitializeComponent, because it
            // pre-fills txtPassword from Password.
            this.InitializeData();
            if (form != null)
            {
                this.Owner = form;
            }
        }
        #endregion

        #region EventHandle
        /// <summary>
        /// This event is used to handle close function.
        /// </summary>
        /// <param name="sender">sender is object</param>
        /// <param name="e">e is EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Callers read ConfirmResult rather than DialogResult. Closing by the window's
                // close box leaves it at its default, which is not OK.
                this.ConfirmResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception exp)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace));
            }
        }

        /// <summary>
        /// This event is used to handle OK function.
        /// </summary>
        /// <param name="sender">sender is object</param>
        /// <param name="e">e is EventArgs</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //// Check password input.
                if (confirmPassword != null)
                {
                    bool isCorrect = false;
                    // The typed text is converted first and then compared byte by byte, so length
                    // and order must both match. An empty entry is converted and compared like any
                    // other.
                    if (GlobalFunction.ConvertPassword(txtPassword.Text).SequenceEqual(confirmPassword))
                    {
                        isCorrect = true;
                    }

                    if (!isCorrect)
                    {
                        MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_16"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On a mismatch the dialog stays open so the user can retry.
                        txtPassword.Focus();
                    }
                    else
                    {
                        this.ConfirmResult = DialogResult.OK;
                        // Only a matching entry is stored globally as the open-project password.
                        GlobalVariable.OpenProjectPassword = this.txtPassword.Text;
                        this.Close();
                    }
                }
                else
                {
                    // No check in entry mode; the text is returned as typed, empty included.
                    this.Password = this.txtPassword.Text;
                    this.ConfirmResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace));
            }
        }

        /// <summary>
        /// This event is used to handle set ImeMode.
        /// </summary>
        /// <param name="sender">sender is object</param>
        /// <param name="e">e is EventArgs</param>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // True selects the password character filter instead of the general one.
                DialogHelper.Instance.TextBoxChanged(sender, true);
            }
            catch (Exception exp)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace));
            }
        }

        #endregion

        #region Initialize
        /// <summary>
        /// This method is used to initialize data.
        /// </summary>
        private void InitializeData()
        {
            // A null or empty Password leaves the box as the designer set it.
            if (!string.IsNullOrEmpty(this.Password))
            {
                txtPassword.Text = this.Password;
            }
        }
        #endregion
    }
}
