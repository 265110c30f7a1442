/*
 * A dialog that edits a project's password setting and the character code of its tag list. Changes
 * are written into the ProjectDC given to the constructor, and only after OK passes its checks.
 * Load fills the controls from that project and restores the window's saved size and position.
 * Closing stores them again under the "Property" key. When OK changes the character code and the
 * user confirms, each tag's two name fields are converted to the new code and NeedRefresh is set
 * for the caller. Every handler logs exceptions through ExceptionManager instead of letting them
 * escape.
 */
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.MultiLanguage;
using System;
using System.Windows.Forms;

namespace RFID.Dialog
{
    public partial class Property : Form
    {
        /// <summary>
        /// Length limit passed to the conversion helpers for each tag name field.
        /// </summary>
        private const int NameMaxLength = 18;

        /// <summary>
        /// Project settings that OK writes back into; the tags in its TagInfoDCList are rewritten
        /// when the character code changes.
        /// </summary>
        private ProjectDC projectData;

        /// <summary>
        /// Becomes true only when OK applies a character-code change, which means the tag names
        /// were rewritten.
        /// </summary>
        public bool NeedRefresh;

        public Property(ProjectDC projectDC)
        {
            InitializeComponent();
            projectData = projectDC;
            NeedRefresh = false;
        }

        #region Event

        /// <summary>
        /// Closes without touching projectData; the designer also gives this button
        /// DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Unchecking empties both boxes, so a later OK stores an empty password.
        /// </summary>
        private void cbxUsePassword_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtPassword.Enabled = cbxUsePassword.Checked;
                txtPasswordConfirm.Enabled = cbxUsePassword.Checked;
                if (!cbxUsePassword.Checked)
                {
                    txtPassword.Text = String.Empty;
                    txtPasswordConfirm.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbxUsePassword.Checked)
                {
                    var password = txtPassword.Text;
                    // The password needs at least 8 characters and must match both the Letter and
                    // Number patterns; "abc123" fails on length alone, since 6 < 8.
                    if (password.Length < 8 || !ReaderSettingsConstants.Letter.IsMatch(password) ||
                        !ReaderSettingsConstants.Number.IsMatch(password))
                    {
                        MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_15"), MultiLanguage.Instance.GetText("MAIN_FORM"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtPassword.Focus();
                        return;
                    }
                    // Exact, case-sensitive comparison; on a mismatch, focus moves to the
                    // confirmation box.
                    if (!string.Equals(password, txtPasswordConfirm.Text))
                    {
                        MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_16"), MultiLanguage.Instance.GetText("MAIN_FORM"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtPasswordConfirm.Focus();
                        return;
                    }
                }
                // The combo index is compared straight with the enum's integer value, so the item
                // order in InitializeCmb must match the numeric order of CharCode.
                if ((int)projectData.CharacterCode != cmbCharCode.SelectedIndex)
                {
                    if (MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_48"), MultiLanguage.Instance.GetText("MAIN_FORM"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Answering No keeps the dialog open and saves nothing, including any
                        // password edits.
                        return;
                    }
                    // The names are converted before CharacterCode is assigned below; UpdateField
                    // reads the target code from the combo, not from projectData.
                    foreach (TagInfoDC tag in projectData.TagInfoDCList)
                    {
                        tag.Name1 = UpdateField(tag.Name1);
                        tag.Name2 = UpdateField(tag.Name2);
                    }
                    NeedRefresh = true;
                }
                // Stored even when the box is unchecked; the text is then empty, because it was
                // cleared or never filled.
                projectData.Password = txtPassword.Text;
                projectData.IsPasswordChecked = cbxUsePassword.Checked;
                projectData.CharacterCode = (CharCode)cmbCharCode.SelectedIndex;
                Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void Property_Load(object sender, EventArgs e)
        {
            try
            {
                // InitializeCmb must run before SelectedIndex is set below, or that index points
                // past an empty item list.
                MultiLanguage.Instance.UpdateStrings(this);
                InitializeCmb();
                if (projectData.IsPasswordChecked)
                {
                    // Setting Checked also raises CheckedChanged, which enables the same two
                    // boxes.
                    cbxUsePassword.Checked = true;
                    txtPassword.Enabled = true;
                    txtPasswordConfirm.Enabled = true;
                    // When the project holds no password, GlobalVariable.OpenProjectPassword fills
                    // both boxes instead.
                    if (string.IsNullOrEmpty(projectData.Password))
                    {
                        txtPassword.Text = GlobalVariable.OpenProjectPassword;
                        txtPasswordConfirm.Text = GlobalVariable.OpenProjectPassword;
                    }
                    else
                    {
                        txtPassword.Text = projectData.Password;
                        txtPasswordConfirm.Text = projectData.Password;
                    }
                }
                else
                {
                    cbxUsePassword.Checked = false;
                    txtPassword.Enabled = false;
                    txtPasswordConfirm.Enabled = false;
                }
                cmbCharCode.SelectedIndex = (int)projectData.CharacterCode;
                // Passes an empty string when no size or position has been saved for this dialog
                // yet.
                GlobalFunction.SetSizePosition(this, RFID.Dialog.DialogHelper.Instance.MainSettingDC.DialogInfoList.ContainsKey("Property") ? RFID.Dialog.DialogHelper.Instance.MainSettingDC.DialogInfoList["Property"] : String.Empty);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void Property_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Overwrites the entry that Property_Load reads, so the next opening reuses this
                // size and position.
                RFID.Dialog.DialogHelper.Instance.MainSettingDC.DialogInfoList["Property"] = GlobalFunction.HoldPositionSize(this);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void cmbCharCode_DropDown(object sender, EventArgs e)
        {
            try
            {
                RFID.Dialog.DialogHelper.Instance.SetDropDownWidth((ComboBox)sender);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both password boxes pass true to the same helper.
                RFID.Dialog.DialogHelper.Instance.TextBoxChanged(sender, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void txtPasswordConfirm_TextChanged(object sender, EventArgs e)
        {
            try
            {
                RFID.Dialog.DialogHelper.Instance.TextBoxChanged(sender, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion Event

        #region Private Methods

        /// <summary>
        /// Converts one name to the selected code within NameMaxLength; only when the converter
        /// reports hasMovedText is its result also passed through GetValidText.
        /// </summary>
        private string UpdateField(string field)
        {
            bool hasMovedText;
            string result = GlobalFunction.ConvertString2Specified((CharCode)cmbCharCode.SelectedIndex, field, NameMaxLength, out hasMovedText);
            if (hasMovedText)
            {
                result = GlobalFunction.GetValidText((CharCode)cmbCharCode.SelectedIndex, result, NameMaxLength);
            }
            return result;
        }

        /// <summary>
        /// Five entries in a fixed order: the first two labels are fixed, the other three come from
        /// the language resources.
        /// </summary>
        private void InitializeCmb()
        {
            cmbCharCode.Items.Clear();
            cmbCharCode.Items.Add("UTF-8");
            cmbCharCode.Items.Add("ASCII");
            cmbCharCode.Items.Add(MultiLanguage.Instance.GetText("PROPERTY_CHAR_JAPANESE"));
            cmbCharCode.Items.Add(MultiLanguage.Instance.GetText("PROPERTY_CHAR_CHINESE"));
            cmbCharCode.Items.Add(MultiLanguage.Instance.GetText("PROPERTY_CHAR_EUROPEAN"));
        }
        #endregion

    }
}
