/*
 * Edits the event transmission settings held in
 * DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting: the destination IP address
 * and port, up to four leading and four trailing code bytes, and the ping, response-data and
 * connection options. Load copies the stored values into the controls after UpdateStrings has
 * chosen the title and the visible rows from the two constructor flags. btnOK_Click writes the
 * values back only after ValidSetting passes, and the Cancel button writes nothing. The two code
 * boxes hold hex bytes as "XX " groups, which key_Down, key_Pressed and txtCode_TextChanged keep
 * in shape by working from the caret position; the first two detach TextChanged while they rewrite
 * text. Each byte-count input sets its box's length limit and read-only state through SetByteText.
 */
using CommonLibrary.Common.UserControls;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.MultiLanguage;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RFID.Dialog
{
    public partial class EventTransmission : Form
    {
        #region Fields
        /// <summary>
        /// Fixed at construction. On Load, UpdateStrings uses them to pick the title and which
        /// options are visible.
        /// </summary>
        private bool isInvokeByTCP = true;
        /// <summary>
        /// Set from isPort502. When it is false, the ping and response-data rows are hidden, but
        /// btnOK_Click still saves their values.
        /// </summary>
        private bool isInvoekBy502 = true;

        #endregion Fields

        #region Constructors
        /// <summary>
        /// Both flags default to true, which gives the TCP title and shows every option row.
        /// </summary>
        public EventTransmission(bool isTCP = true, bool isPort502 = true)
        {
	        // Creates the controls and wires the designer handlers: TextChanged, KeyDown, KeyPress
	        // and Leave on both code boxes, and ValueChanged on both byte-count inputs.
	        this.InitializeComponent();
	        this.isInvokeByTCP = isTCP;
	        this.isInvoekBy502 = isPort502;
	        // Load is hooked after InitializeComponent so every control exists before values are
	        // read from the settings.
	        this.Load += this.EventTransmission_Load;
        }
        #endregion Constructors
        #region Methods

        /// <summary>
        /// Handles the Load event of the EventTransmission control.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void EventTransmission_Load(object sender, EventArgs e)
        {
            // Runs before any value is loaded, so visibility is already decided when the checkbox
            // values below are set and their CheckedChanged handlers fire.
            this.UpdateStrings(this.isInvokeByTCP, this.isInvoekBy502);
            this.ipAddressInput.Value = DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.IpAddress;
            // itiPort is limited to 1-65535 by the designer.
            this.itiPort.Value = DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.PortNo;
            // The byte counts are set before the texts. Their ValueChanged handlers set MaxLength
            // and ReadOnly and truncate the current text, so filling the texts afterwards keeps
            // the stored bytes. A count of 0 leaves the box empty.
            this.iniTopCode.Value = (int)DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.TopSize;
            // The stored sizes are cast to int for IntegerInput, whose range here is 0-4.
            this.iniTerminalCode.Value = (int)DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.EndSize;

            if (this.iniTopCode.Value != 0)
            {
                // TopByte must hold at least TopSize bytes. The text is rebuilt as upper-case "XX
                // " groups.
                this.txtTopCode.Text = this.SetCodeTextBox(DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.TopByte, this.iniTopCode.Value);
            }

            if (this.iniTerminalCode.Value != 0)
            {
                // Writing Text raises txtCode_TextChanged. The caret is then at 0, which is a
                // group start, so that handler leaves the formatted text unchanged.
                this.txtTerminalCode.Text = this.SetCodeTextBox(DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.EndByte, this.iniTerminalCode.Value);
            }

            // The period input and the seconds label start disabled in the designer. If this
            // assignment changes the checkbox, chkPingSend_CheckedChanged enables them to match.
            this.chkPingSend.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.ChkPingSend;
            // iniPingSend accepts 1-10 and defaults to 2.
            this.iniPingSend.Value = DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.SecondPeriod;
            this.chkUseRespondData.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.ChkResponsedData;
            // Setting this can raise chkMaintainConnection_CheckedChanged, which may reset the
            // cut-off checkbox. The if/else below then assigns its final value, so the handler's
            // change does not decide what is shown.
            this.chkMaintainConnection.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.ChkMaintainConnection;
            // When the connection is not kept, the cut-off option starts checked instead of taking
            // the stored value.
            if (this.chkMaintainConnection.Checked)
            {
                this.chkCutOffMoreOneMin.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.CutOffMoreOneMin;
            }
            else
            {
                this.chkCutOffMoreOneMin.Checked = true;
            }
        }

        /// <summary>
        /// Updates the strings.
        /// </summary>
        private void UpdateStrings(bool isTCP, bool isPort502)
        {
            // Control Tags hold text keys such as TRANSMISSION_PORT_NO. The title is assigned on
            // the next line, so it replaces whatever this call puts in the form's Text.
            MultiLanguage.Instance.UpdateStrings(this, null);

            this.Text = isTCP ? MultiLanguage.Instance.GetText("TRANSMISSION_TCP_TITLE") : MultiLanguage.Instance.GetText("TRANSMISSION_UDP_TITLE");
            // The options group is hidden only when both flags are false. The ping and
            // response-data rows follow isPort502, and the connection rows follow isTCP.
            this.gbxOptions.Visible = isPort502 || isTCP;
            this.chkUseRespondData.Visible = isPort502;
            this.chkMaintainConnection.Visible = isTCP;
            // Uses the stored setting because the checkbox has not been loaded yet when this runs
            // from Load.
            this.chkCutOffMoreOneMin.Visible = isTCP && DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.ChkMaintainConnection;
            // The ping checkbox, its period input and the seconds label are shown or hidden
            // together. Whether the last two are enabled is decided separately by
            // chkPingSend_CheckedChanged.
            this.chkPingSend.Visible = isPort502;
            this.iniPingSend.Visible = isPort502;
            this.lblsec.Visible = isPort502;
        }

        /// <summary>
        /// Sets the code text box.
        /// </summary>
        /// <param name="bytes">Byte</param>
        /// <param name="count">Count</param>
        /// <returns>
        ///  New value of code text</returns>
        private string SetCodeTextBox(byte[] bytes, int count)
        {
            // Formats the first count bytes as upper-case hex, each followed by a space: {0x0A,
            // 0xFF} with count 2 gives "0A FF ". bytes must hold at least count entries.
            string temp = string.Empty;
            // count comes from a byte-count input and is 0-4. Load calls this only when the count
            // is nonzero.
            for (int i = 0; i < count; i++)
            {
                // "x2" always yields two digits, so each byte takes exactly three characters. This
                // matches the MaxLength of count * 3 set by SetByteText.
                temp += bytes[i].ToString("x2") + " ";
            }

            return temp.ToUpperInvariant();
        }

        /// <summary>
        /// Valids the char.
        /// </summary>
        /// <param name="keychar">key value</param>
        /// <returns>Valid is sucessful return true.</returns>
        private bool ValidChar(char keychar)
        {
            // Accepts hex digits in either case and backspace (8). key_Pressed marks everything
            // else as handled.
            bool result = false;
            // Backspace is 8. Delete never reaches here because it produces no KeyPress character;
            // key_Down handles it instead.
            if ((keychar >= 'A' && keychar <= 'F') ||      //  A-F
                (keychar >= 'a' && keychar <= 'f') ||      //  a-f
                (keychar == 8) || //backspace
                (keychar >= '0' && keychar <= '9'))        //  0-9
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// txt code down.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void key_Down(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Delete is handled here. Backspace and typed digits go through key_Pressed.
                if (e.KeyCode == Keys.Delete)
                {
                    // Both designer wirings attach this handler only to the two code boxes, which
                    // are WaterMarkText.
                    var textBox = (WaterMarkText)sender;
                    // Both boxes are detached whatever the sender, so rewriting the text here does
                    // not re-enter txtCode_TextChanged. They are reattached once the edit is done.
                    this.txtTopCode.TextChanged -= this.txtCode_TextChanged;
                    this.txtTerminalCode.TextChanged -= this.txtCode_TextChanged;
                    string orgTxt = textBox.Text;
                    int selecationStart = textBox.SelectionStart;
                    string txt = string.Empty;

                    // The caret's position within its "XX " group decides which two characters
                    // Delete removes. Near the end of the text the key is marked handled instead.
                    if (selecationStart % 3 == 0)
                    {
                        // At a group start, the two digits at the caret are removed and the
                        // separators around them stay. "AB CD EF " with the caret at 3 becomes "AB
                        // EF " with the caret at 3. The doubled space is not a token for Split
                        // with RemoveEmptyEntries.
                        if (selecationStart + 2 < orgTxt.Length)
                        {
                            txt = orgTxt.Remove(selecationStart, 2);
                            textBox.Text = txt;
                            textBox.SelectionStart = selecationStart;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else if (selecationStart % 3 == 1)
                    {
                        // After a group's first digit, that group's two digits are removed. With
                        // the caret at 4 in "AB CD EF ", the text becomes "AB  EF " and the caret
                        // moves to 3.
                        if (selecationStart + 2 <= orgTxt.Length)
                        {
                            txt = orgTxt.Remove(selecationStart - 1, 2);
                            textBox.Text = txt;
                            textBox.SelectionStart = selecationStart - 1;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else if (selecationStart % 3 == 2)
                    {
                        // Just before a separator, the two digits of the next group are removed.
                        // With the caret at 2 in "AB CD ", the text becomes "AB  " and the caret
                        // moves to 3. Both conditions require at least two characters after the
                        // caret.
                        if (selecationStart + 2 <= orgTxt.Length)
                        {
                            txt = orgTxt.Remove(selecationStart + 1, 2);
                            textBox.Text = txt;
                            textBox.SelectionStart = selecationStart + 1;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }

                    // The handlers are reattached after every Delete, including the cases where
                    // the key was only marked handled.
                    this.txtTopCode.TextChanged += this.txtCode_TextChanged;
                    this.txtTerminalCode.TextChanged += this.txtCode_TextChanged;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not shown. The key press is simply not applied as
                // intended.
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the Pressed event of the key control.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void key_Pressed(object sender, KeyPressEventArgs e)
        {
            try
            {
                WaterMarkText textBox = (WaterMarkText)sender;

                // Processing continues after an invalid key. The separator check below may set
                // Handled again, and the backspace branch needs key 8, which ValidChar accepts.
                if (!this.ValidChar(e.KeyChar))
                {
                    e.Handled = true;
                }

                int sSt = textBox.SelectionStart;
                // Typing with no selection at a caret just before a separator (positions 2, 5, 8…)
                // is refused, since it would put a third digit into the group. When there is a
                // selection, such as the "0" chosen by txtCode_TextChanged, the typed digit
                // replaces it.
                if (e.KeyChar != 8 && sSt != textBox.TextLength && string.IsNullOrEmpty(textBox.SelectedText))
                {
                    // Example: in "AB CD " with the caret at 2 and nothing selected, typing is
                    // refused. With the caret at 6, the end of the text, the check is skipped and
                    // the digit starts a new group.
                    if ((sSt % 3) == 2)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (e.KeyChar == 8 && !string.IsNullOrEmpty(textBox.Text))
                {
                    // The rewrites below must not run through txtCode_TextChanged, which would
                    // append or select characters based on the new caret.
                    this.txtTopCode.TextChanged -= this.txtCode_TextChanged;
                    this.txtTerminalCode.TextChanged -= this.txtCode_TextChanged;
                    string orgTxt = textBox.Text;
                    string txt = string.Empty;
                    int selecationStart = textBox.SelectionStart;
                    // With the caret at a group start inside the text, the whole preceding "XX "
                    // group is removed: "AB CD EF " with the caret at 6 becomes "AB EF ", caret 3.
                    if (selecationStart % 3 == 0)
                    {
                        if (selecationStart < orgTxt.Length)
                        {
                            if (selecationStart - 3 >= 0)
                            {
                                txt = orgTxt.Remove(selecationStart - 3, 3);
                                textBox.Text = txt;
                                textBox.SelectionStart = selecationStart - 3;
                            }
                            else if (textBox.SelectionLength == textBox.MaxLength)
                            {
                                // At caret 0, Backspace clears the box only when the whole text is
                                // selected up to MaxLength, for example all six characters of "AB
                                // CD " with a count of 2. Otherwise nothing is rewritten.
                                textBox.Text = string.Empty;
                                textBox.SelectionStart = 0;
                            }
                        }
                        else
                        {
                            // With the caret at the end, the last group is cut off: "AB CD "
                            // (caret 6) becomes "AB ", caret 3.
                            selecationStart = selecationStart - 3;
                            // Removing three characters from the end also removes a partial group.
                            // "AB C" does not have a group start at its end, so this path needs
                            // text that ends on a separator.
                            textBox.Text = textBox.Text.Substring(0, selecationStart);
                            textBox.SelectionStart = selecationStart;
                        }
                    }
                    else if (selecationStart % 3 == 1)
                    {
                        // The caret is after the first digit, so the group it sits in is removed:
                        // caret 4 in "AB C0 " removes "C0 ", leaving the caret at 3.
                        if (selecationStart - 1 >= 0)
                        {
                            txt = orgTxt.Remove(selecationStart - 1, 3);
                            textBox.Text = txt;
                            textBox.SelectionStart = selecationStart - 1;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else if (selecationStart % 3 == 2)
                    {
                        // The caret is after the second digit, so the group it sits in is removed:
                        // caret 5 in "AB CD EF " removes "CD ", leaving the caret at 3.
                        if (selecationStart - 2 >= 0)
                        {
                            txt = orgTxt.Remove(selecationStart - 2, 3);
                            textBox.Text = txt;
                            textBox.SelectionStart = selecationStart - 2;
                        }
                        else
                        {
                            txt = orgTxt.Remove(0, 3);
                            textBox.Text = txt;
                            textBox.SelectionStart = 0;
                        }
                    }

                    // The handlers are reattached only inside this branch, because only this
                    // branch detached them.
                    this.txtTopCode.TextChanged += this.txtCode_TextChanged;
                    this.txtTerminalCode.TextChanged += this.txtCode_TextChanged;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtCode control.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                WaterMarkText textBox = (WaterMarkText)sender;
                int selecationStart = textBox.SelectionStart;
                int txtLength = textBox.TextLength;
                // The group number and the caret's offset in it. Caret 4 gives index 1 and residue
                // 1, the position after the first digit of the second group.
                int index = selecationStart / 3;
                int residue = selecationStart % 3;
                // The caret is just after the first digit of a group. At the end of the text, "0 "
                // is appended and the "0" is selected so the next digit overwrites it: typing "A"
                // gives "A0 ", then "B" gives "AB ". Inside the text, a group that has grown to
                // three characters means a digit was inserted, so the character after the caret is
                // dropped to keep overwrite behaviour.
                if (residue == 1)
                {
                    if (selecationStart == txtLength)
                    {
                        // Writing Text here re-enters this handler. The caret is then at 0, a
                        // group start, so the nested call does nothing, and the Select below puts
                        // the caret back.
                        textBox.Text += "0 ";
                    }
                    else
                    {
                        var arrtTxt = textBox.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                        if (arrtTxt[index].Length == 3)
                        {
                            textBox.Text = textBox.Text.Remove(selecationStart, 1);
                        }
                    }

                    // Selecting one character makes key_Pressed see a selection, so the next typed
                    // digit replaces the placeholder "0" or the old second digit.
                    textBox.Select(selecationStart, 1);
                }
                else if (residue == 2)
                {
                    // Handles the caret after a group's second digit. At the end of the text a
                    // separator is appended, so "AB" becomes "AB ". Inside the text, while the box
                    // is not full, a group grown to three characters loses the character after the
                    // caret. A group that has grown to four characters is split by a space
                    // inserted at the caret.
                    if (textBox.TextLength == selecationStart)
                    {
                        textBox.Text += " ";
                    }
                    else if (selecationStart < textBox.TextLength && textBox.TextLength != textBox.MaxLength)
                    {
                        var arrtTxt = textBox.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                        if (arrtTxt.Length > index)
                        {
                            if (arrtTxt[index].Length == 3)
                            {
                                textBox.Text = textBox.Text.Remove(selecationStart, 1);
                            }
                            else if (arrtTxt[index].Length == 4)
                            {
                                textBox.Text = textBox.Text.Insert(selecationStart, " ");
                            }
                        }
                    }

                    // Moves past the separator and selects the next group's first digit. At the
                    // end of the text, for example "AB " after typing "B", the selection is empty
                    // and the caret sits at 3.
                    textBox.Select(selecationStart + 1, 1);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the LeaveFocus event of the txtCode control.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void txtCode_LeaveFocus(object sender, EventArgs e)
        {
            try
            {
                // This handler is wired to the Leave event of both code boxes.
                Control textBox = (WaterMarkText)sender;
                // Lower-case a-f pass ValidChar, so the text is upper-cased when focus leaves the
                // box.
                textBox.Text = textBox.Text.ToUpperInvariant();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Sets the byte text.
        /// </summary>
        /// <param name="interInput">Number input</param>
        /// <param name="maxLength">max Length</param>
        /// <param name="txt">Text</param>
        /// <param name="isTopCod">is Top Code?</param>
        /// <returns>
        /// True if the byte count is zero
        /// </returns>
        private bool SetByteText(IntegerInput interInput, int maxLength, string txt, bool isTopCod)
        {
            bool isZero = false;
            int inputValue = interInput.Value;
            // The maxLength argument is overwritten. The limit is always three characters per
            // byte, so 2 bytes gives 6, enough for "AB CD ".
            maxLength = inputValue * 3;
            // MinValue is 0 for both byte-count inputs, so isZero means the count is 0.
            isZero = inputValue == interInput.MinValue;

            // Extra groups are cut off when the count shrinks: "AB CD EF " at 2 bytes becomes "AB
            // CD ". At 0 bytes the text becomes empty, and the box is made read-only and taken out
            // of the tab order.
            if (txt.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).Length > inputValue)
            {
                // With a count of 0, maxLength is 0, so any text is cut to the empty string.
                txt = txt.Substring(0, maxLength);
            }

            if (isTopCod)
            {
                this.txtTopCode.ReadOnly = isZero;
                this.txtTopCode.TabStop = !isZero;
                this.txtTopCode.MaxLength = maxLength;

                // MaxLength limits only typed text, not text assigned in code. That is why the
                // text is truncated above before it is written here.
                this.txtTopCode.Text = txt;
            }
            else
            {
                this.txtTerminalCode.ReadOnly = isZero;
                this.txtTerminalCode.TabStop = !isZero;
                this.txtTerminalCode.MaxLength = maxLength;

                this.txtTerminalCode.Text = txt;
            }

            return isZero;
        }

        /// <summary>
        /// Handles the ValueChanged event of the iniTopCode control.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void iniTopCode_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // TextChanged is detached so the text written by SetByteText is not reformatted by
                // txtCode_TextChanged.
                this.txtTopCode.TextChanged -= this.txtCode_TextChanged;
                // sender is iniTopCode itself. The second argument is overwritten inside
                // SetByteText.
                this.SetByteText((IntegerInput)sender, this.iniTopCode.Value, this.txtTopCode.Text, true);
                // The handler is reattached only after the new MaxLength and text are in place.
                this.txtTopCode.TextChanged += this.txtCode_TextChanged;
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the iniTerminalCode control.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void iniTerminalCode_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtTerminalCode.TextChanged -= this.txtCode_TextChanged;
                // Same sequence as the top code, applied to the terminal box.
                this.SetByteText((IntegerInput)sender, this.iniTerminalCode.Value, this.txtTerminalCode.Text, false);
                this.txtTerminalCode.TextChanged += this.txtCode_TextChanged;
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkPingSend control.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void chkPingSend_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The controls are disabled rather than hidden, so the period keeps its value.
                // btnOK_Click saves SecondPeriod whether or not ping send is checked.
                this.iniPingSend.Enabled = this.chkPingSend.Checked;
                this.lblsec.Enabled = this.chkPingSend.Checked;
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">オブジェクトソース</param>
        /// <param name="e">イベント引数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved unless every check passes. On failure the dialog stays open
                // with the focus on the bad field.
                if (this.ValidSetting())
                {
                    // Text is saved even though Load fills the input through Value. ValidSetting
                    // has already parsed this text's first octet.
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.IpAddress = this.ipAddressInput.Text;
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.PortNo = this.itiPort.Value;
                    // The designer limits the byte counts to 0-4 and the ping period to 1-10, so
                    // these byte casts keep the values.
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.TopSize = (byte)this.iniTopCode.Value;
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.EndSize = (byte)this.iniTerminalCode.Value;

                    // HexString2Bytes always returns four bytes. Load formats only the first
                    // TopSize of them, so the bytes past the count are ignored when the dialog is
                    // reopened.
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.TopByte = this.HexString2Bytes(this.txtTopCode.Text);
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.EndByte = this.HexString2Bytes(this.txtTerminalCode.Text);

                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.ChkPingSend = this.chkPingSend.Checked;
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.SecondPeriod = (byte)this.iniPingSend.Value;
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.ChkResponsedData = this.chkUseRespondData.Checked;
                    // These options are saved even when UpdateStrings has hidden them. Hidden rows
                    // keep the values Load gave them, except the cut-off option, which Load sets
                    // to checked whenever keep-connection is off.
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.ChkMaintainConnection = this.chkMaintainConnection.Checked;
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.CutOffMoreOneMin = this.chkCutOffMoreOneMin.Checked;

                    // Setting DialogResult to OK tells the caller of ShowDialog that the settings
                    // were saved.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Maintains the connection check_ checked changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void chkMaintainConnection_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only while the checkbox is visible, which requires TCP mode. Each toggle of
                // keep-connection resets the cut-off option to checked and shows it only while the
                // connection is kept.
                if (((CheckBoxX)sender).Visible)
                {
                    // Unchecking keep-connection hides the cut-off option but leaves it checked,
                    // and btnOK_Click saves it that way.
                    this.chkCutOffMoreOneMin.Checked = true;
                    this.chkCutOffMoreOneMin.Visible = ((CheckBoxX)sender).Checked;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }

        }

        /// <summary>
        /// Valids the setting.
        /// </summary>
        /// <returns>入力内容が正しい場合はtrue</returns>
        private bool ValidSetting()
        {
            bool isValid = true;

            // The checks run in order and each later one requires isValid, so only the first
            // failure is reported and focused.
            if (string.IsNullOrEmpty(this.ipAddressInput.Text))
            {
                MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_43"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ipAddressInput.Focus();
                isValid = false;
            }
            else
            {
                string[] iparry = this.ipAddressInput.Text.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                string firstVal = iparry[0];
                // The first octet must be 1-223, which excludes 0 and the multicast and reserved
                // ranges. 127 (loopback) is rejected separately with its own message.
                if (int.Parse(iparry[0]) < 1 || int.Parse(iparry[0]) > 223)
                {
                    MessageBox.Show(string.Format(MultiLanguage.Instance.GetText("MESSAGE_71"), firstVal), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.ipAddressInput.Focus();
                    isValid = false;
                }
                else if (int.Parse(iparry[0]) == 127)
                {
                    MessageBox.Show(string.Format(MultiLanguage.Instance.GetText("MESSAGE_72"), firstVal), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.ipAddressInput.Focus();
                    isValid = false;
                }
            }

            // With a count of 0 the box is read-only and its text is not checked. Example: a count
            // of 2 and "AB CD " gives two tokens and passes.
            if (isValid && this.iniTopCode.Value != 0)
            {
                // The token count must equal the chosen byte count, so "AB" with a count of 2
                // fails here. The box limits each token to hex digits but not its length.
                if (this.txtTopCode.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).Length != this.iniTopCode.Value)
                {
                    MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_80"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtTopCode.Focus();
                    isValid = false;
                }
            }

            if (isValid && this.iniTerminalCode.Value != 0)
            {
                // Example: a count of 3 and "AB CD " gives two tokens and fails. The terminal box
                // is focused with the same message as the top box.
                if (this.txtTerminalCode.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).Length != this.iniTerminalCode.Value)
                {
                    MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_80"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtTerminalCode.Focus();
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// HexString2s the bytes.
        /// </summary>
        /// <param name="hexValue">Strings Value</param>
        /// <returns>StringsValueを転換してあとのByte
        /// </returns>
        private byte[] HexString2Bytes(string hexValue)
        {
            // Always returns four bytes, the most the byte-count inputs allow. Positions past the
            // typed tokens, and tokens that fail to parse, stay zero: "AB 1" gives {0xAB, 0x01, 0,
            // 0}, and an empty string gives four zeros. A fifth token would index past the array,
            // and btnOK_Click would only log it.
            byte[] result = new byte[4];
            if (!string.IsNullOrEmpty(hexValue))
            {
                // Hex parsing does not depend on the current culture, so a fixed provider gives
                // the same result on every machine.
                IFormatProvider provider = new System.Globalization.CultureInfo("en-US", true);
                var tokens = hexValue.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                byte value = 0;
                for (int i = 0; i < tokens.Length; i++)
                {
                    // A token with more than two digits does not fit a byte: "1FF" fails and its
                    // slot stays 0.
                    if (byte.TryParse(tokens[i], System.Globalization.NumberStyles.HexNumber, provider, out value))
                    {
                        result[i] = value;
                    }
                }
            }

            return result;
        }
        #endregion Methods

        #region Designer

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">managedのリソースが廃棄量場合はtrue、そうでなければfalse</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-managed components. The child controls are disposed by
            // base.Dispose through the Controls collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private GroupPanel gbxSendDestination;
        private LabelX lblIPAddress;
        /// <summary>
        /// Load fills it through Value, while ValidSetting and btnOK_Click read its Text.
        /// </summary>
        internal IpAddressInput ipAddressInput;
        private LabelX lblPort;
        /// <summary>
        /// Port number, limited to 1-65535.
        /// </summary>
        internal IntegerInput itiPort;
        private GroupPanel gbxDataFormat;
        /// <summary>
        /// Terminal byte count, 0-4. Through SetByteText it sets txtTerminalCode's MaxLength to
        /// three characters per byte, makes the box read-only at 0, and trims extra groups.
        /// </summary>
        internal IntegerInput iniTerminalCode;
        private LabelX lblTerminalCode;
        private LabelX lblTopCode;
        internal IntegerInput iniTopCode;
        /// <summary>
        /// Starts read-only with MaxLength 16 until SetByteText runs. ShortcutsEnabled is false, so
        /// clipboard shortcuts are off and text reaches the box only through the key handlers.
        /// </summary>
        internal WaterMarkText txtTopCode;
        internal WaterMarkText txtTerminalCode;
        private GroupPanel gbxOptions;
        internal CheckBoxX chkPingSend;
        internal CheckBoxX chkUseRespondData;
        internal CheckBoxX chkMaintainConnection;
        /// <summary>
        /// Ping period in seconds, 1-10 and 2 by default. It starts disabled and follows
        /// chkPingSend.
        /// </summary>
        internal IntegerInput iniPingSend;
        /// <summary>
        /// Its DialogResult is Cancel and it is the form's CancelButton, so this button and Esc
        /// close the dialog without writing any setting.
        /// </summary>
        private ButtonX btnCancel;
        /// <summary>
        /// The form's AcceptButton, so Enter runs btnOK_Click and its validation.
        /// </summary>
        private ButtonX btnOK;
        private LabelX lblsec;
        private LabelX lblTerminalByte;
        private LabelX lblTopByte;
        /// <summary>
        /// Placed indented under keep-connection. Its visibility follows that checkbox in TCP mode.
        /// </summary>
        internal CheckBoxX chkCutOffMoreOneMin;

        /// <summary>
        /// 必要なデザイナー変数。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
	        ComponentResourceManager resources = new ComponentResourceManager(typeof(EventTransmission));
	        this.gbxSendDestination = new GroupPanel();
	        this.itiPort = new IntegerInput();
	        this.lblPort = new LabelX();
	        this.ipAddressInput = new IpAddressInput();
	        this.lblIPAddress = new LabelX();
	        this.gbxDataFormat = new GroupPanel();
	        this.txtTerminalCode = new WaterMarkText();
	        this.txtTopCode = new WaterMarkText();
	        this.lblTerminalByte = new LabelX();
	        this.lblTopByte = new LabelX();
	        this.iniTopCode = new IntegerInput();
	        this.iniTerminalCode = new IntegerInput();
	        this.lblTerminalCode = new LabelX();
	        this.lblTopCode = new LabelX();
	        this.gbxOptions = new GroupPanel();
	        this.lblsec = new LabelX();
	        this.iniPingSend = new IntegerInput();
	        this.chkMaintainConnection = new CheckBoxX();
	        this.chkUseRespondData = new CheckBoxX();
	        this.chkPingSend = new CheckBoxX();
	        this.btnCancel = new ButtonX();
	        this.btnOK = new ButtonX();
	        this.chkCutOffMoreOneMin = new CheckBoxX();
	        this.gbxSendDestination.SuspendLayout();
	        ((ISupportInitialize) this.itiPort).BeginInit();
	        ((ISupportInitialize) this.ipAddressInput).BeginInit();
	        this.gbxDataFormat.SuspendLayout();
	        ((ISupportInitialize) this.iniTopCode).BeginInit();
	        ((ISupportInitialize) this.iniTerminalCode).BeginInit();
	        this.gbxOptions.SuspendLayout();
	        ((ISupportInitialize) this.iniPingSend).BeginInit();
	        this.SuspendLayout();
	        this.gbxSendDestination.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
	        this.gbxSendDestination.BackColor = Color.Transparent;
	        this.gbxSendDestination.Controls.Add(this.itiPort);
	        this.gbxSendDestination.Controls.Add(this.lblPort);
	        this.gbxSendDestination.Controls.Add(this.ipAddressInput);
	        this.gbxSendDestination.Controls.Add(this.lblIPAddress);
	        this.gbxSendDestination.DisabledBackColor = Color.Empty;
	        this.gbxSendDestination.DrawTitleBox = false;
	        this.gbxSendDestination.Location = new Point(12, 12);
	        this.gbxSendDestination.Name = "gbxSendDestination";
	        this.gbxSendDestination.Size = new Size(398, 70);
	        this.gbxSendDestination.Style.BorderBottom = eStyleBorderType.Solid;
	        this.gbxSendDestination.Style.BorderBottomColor = SystemColors.ControlDark;
	        this.gbxSendDestination.Style.BorderBottomWidth = 1;
	        this.gbxSendDestination.Style.BorderColor = SystemColors.ControlDark;
	        this.gbxSendDestination.Style.BorderLeft = eStyleBorderType.Solid;
	        this.gbxSendDestination.Style.BorderLeftColor = SystemColors.ControlDark;
	        this.gbxSendDestination.Style.BorderLeftWidth = 1;
	        this.gbxSendDestination.Style.BorderRight = eStyleBorderType.Solid;
	        this.gbxSendDestination.Style.BorderRightColor = SystemColors.ControlDark;
	        this.gbxSendDestination.Style.BorderRightWidth = 1;
	        this.gbxSendDestination.Style.BorderTop = eStyleBorderType.Solid;
	        this.gbxSendDestination.Style.BorderTopColor = SystemColors.ControlDark;
	        this.gbxSendDestination.Style.BorderTopWidth = 1;
	        this.gbxSendDestination.Style.CornerType = eCornerType.Square;
	        this.gbxSendDestination.StyleMouseDown.CornerType = eCornerType.Square;
	        this.gbxSendDestination.StyleMouseOver.CornerType = eCornerType.Square;
	        this.gbxSendDestination.TabIndex = 0;
	        this.gbxSendDestination.Tag = "TRANSMISSION_SEND_DEST";
	        this.gbxSendDestination.Text = "送信先";
	        // 
	        // itiPort
	        // 
	        this.itiPort.BackgroundStyle.Class = "DateTimeInputBackground";
	        this.itiPort.BackgroundStyle.CornerType = eCornerType.Square;
	        this.itiPort.ButtonFreeText.Shortcut = eShortcut.F2;
	        this.itiPort.ImeMode = ImeMode.Disable;
	        this.itiPort.Location = new Point(103, 24);
	        this.itiPort.MaxValue = 65535;
	        this.itiPort.MinValue = 1;
	        this.itiPort.Name = "itiPort";
	        this.itiPort.ShowUpDown = true;
	        this.itiPort.Size = new Size(80, 19);
	        this.itiPort.TabIndex = 4;
	        this.itiPort.Value = 1;
	        // 
	        // lblPort
	        // 
	        this.lblPort.BackColor = Color.Transparent;
	        this.lblPort.BackgroundStyle.CornerType = eCornerType.Square;
	        this.lblPort.Location = new Point(12, 24);
	        this.lblPort.Name = "lblPort";
	        this.lblPort.Size = new Size(89, 19);
	        this.lblPort.TabIndex = 3;
	        this.lblPort.Tag = "TRANSMISSION_PORT_NO";
	        this.lblPort.Text = "ポート番号:";
	        // 
	        // ipAddressInput
	        // 
	        this.ipAddressInput.AutoOverwrite = true;
	        this.ipAddressInput.BackgroundStyle.Class = "DateTimeInputBackground";
	        this.ipAddressInput.BackgroundStyle.CornerType = eCornerType.Square;
	        this.ipAddressInput.ButtonFreeText.Shortcut = eShortcut.F2;
	        this.ipAddressInput.ButtonFreeText.Visible = true;
	        this.ipAddressInput.ImeMode = ImeMode.Disable;
	        this.ipAddressInput.Location = new Point(103, 2);
	        this.ipAddressInput.Name = "ipAddressInput";
	        this.ipAddressInput.Size = new Size(142, 19);
	        this.ipAddressInput.Style = eDotNetBarStyle.StyleManagerControlled;
	        this.ipAddressInput.TabIndex = 2;
	        // 
	        // lblIPAddress
	        // 
	        this.lblIPAddress.BackColor = Color.Transparent;
	        this.lblIPAddress.BackgroundStyle.CornerType = eCornerType.Square;
	        this.lblIPAddress.Location = new Point(12, 2);
	        this.lblIPAddress.Name = "lblIPAddress";
	        this.lblIPAddress.Size = new Size(89, 19);
	        this.lblIPAddress.TabIndex = 1;
	        this.lblIPAddress.Tag = "TRANSMISSION_IP_ADDRESS";
	        this.lblIPAddress.Text = "IPアドレス:";
	        // 
	        // gbxDataFormat
	        // 
	        this.gbxDataFormat.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
	        this.gbxDataFormat.BackColor = Color.Transparent;
	        this.gbxDataFormat.Controls.Add(this.txtTerminalCode);
	        this.gbxDataFormat.Controls.Add(this.txtTopCode);
	        this.gbxDataFormat.Controls.Add(this.lblTerminalByte);
	        this.gbxDataFormat.Controls.Add(this.lblTopByte);
	        this.gbxDataFormat.Controls.Add(this.iniTopCode);
	        this.gbxDataFormat.Controls.Add(this.iniTerminalCode);
	        this.gbxDataFormat.Controls.Add(this.lblTerminalCode);
	        this.gbxDataFormat.Controls.Add(this.lblTopCode);
	        this.gbxDataFormat.DisabledBackColor = Color.Empty;
	        this.gbxDataFormat.DrawTitleBox = false;
	        this.gbxDataFormat.Location = new Point(12, 88);
	        this.gbxDataFormat.Name = "gbxDataFormat";
	        this.gbxDataFormat.Size = new Size(398, 70);
	        this.gbxDataFormat.Style.BorderBottom = eStyleBorderType.Solid;
	        this.gbxDataFormat.Style.BorderBottomColor = SystemColors.ControlDark;
	        this.gbxDataFormat.Style.BorderBottomWidth = 1;
	        this.gbxDataFormat.Style.BorderColor = SystemColors.ControlDark;
	        this.gbxDataFormat.Style.BorderLeft = eStyleBorderType.Solid;
	        this.gbxDataFormat.Style.BorderLeftColor = SystemColors.ControlDark;
	        this.gbxDataFormat.Style.BorderLeftWidth = 1;
	        this.gbxDataFormat.Style.BorderRight = eStyleBorderType.Solid;
	        this.gbxDataFormat.Style.BorderRightColor = SystemColors.ControlDark;
	        this.gbxDataFormat.Style.BorderRightWidth = 1;
	        this.gbxDataFormat.Style.BorderTop = eStyleBorderType.Solid;
	        this.gbxDataFormat.Style.BorderTopColor = SystemColors.ControlDark;
	        this.gbxDataFormat.Style.BorderTopWidth = 1;
	        this.gbxDataFormat.Style.CornerType = eCornerType.Square;
	        this.gbxDataFormat.StyleMouseDown.CornerType = eCornerType.Square;
	        this.gbxDataFormat.StyleMouseOver.CornerType = eCornerType.Square;
	        this.gbxDataFormat.TabIndex = 1;
	        this.gbxDataFormat.Tag = "TRANSMISSION_DATA_FORMAT_NO";
	        this.gbxDataFormat.Text = "送信データフォーマット";
	        // 
	        // txtTerminalCode
	        // 
	        this.txtTerminalCode.Border.Class = "TextBoxBorder";
	        this.txtTerminalCode.Border.CornerType = eCornerType.Square;
	        this.txtTerminalCode.ImeMode = ImeMode.Disable;
	        this.txtTerminalCode.Location = new Point(240, 25);
	        this.txtTerminalCode.MaxLength = 16;
	        this.txtTerminalCode.Name = "txtTerminalCode";
	        this.txtTerminalCode.PreventEnterBeep = true;
	        this.txtTerminalCode.ReadOnly = true;
	        this.txtTerminalCode.ShortcutsEnabled = false;
	        this.txtTerminalCode.Size = new Size(147, 19);
	        this.txtTerminalCode.TabIndex = 8;
	        this.txtTerminalCode.Tag = "TRANSMISSION_WATER_MASK";
	        this.txtTerminalCode.WaterMarkTextCustomize = "16進数(0x00 ~ 0xFF)";
	        this.txtTerminalCode.TextChanged += new EventHandler(this.txtCode_TextChanged);
	        this.txtTerminalCode.KeyDown += new KeyEventHandler(this.key_Down);
	        this.txtTerminalCode.KeyPress += new KeyPressEventHandler(this.key_Pressed);
	        this.txtTerminalCode.Leave += new EventHandler(this.txtCode_LeaveFocus);
	        // 
	        // txtTopCode
	        // 
	        this.txtTopCode.Border.Class = "TextBoxBorder";
	        this.txtTopCode.Border.CornerType = eCornerType.Square;
	        this.txtTopCode.ImeMode = ImeMode.Disable;
	        this.txtTopCode.Location = new Point(240, 3);
	        this.txtTopCode.MaxLength = 16;
	        this.txtTopCode.Name = "txtTopCode";
	        this.txtTopCode.PreventEnterBeep = true;
	        this.txtTopCode.ReadOnly = true;
	        this.txtTopCode.ShortcutsEnabled = false;
	        this.txtTopCode.Size = new Size(147, 19);
	        this.txtTopCode.TabIndex = 4;
	        this.txtTopCode.Tag = "TRANSMISSION_WATER_MASK";
	        this.txtTopCode.WaterMarkTextCustomize = "16進数(0x00 ~ 0xFF)";
	        this.txtTopCode.TextChanged += new EventHandler(this.txtCode_TextChanged);
	        this.txtTopCode.KeyDown += new KeyEventHandler(this.key_Down);
	        this.txtTopCode.KeyPress += new KeyPressEventHandler(this.key_Pressed);
	        this.txtTopCode.Leave += new EventHandler(this.txtCode_LeaveFocus);
	        // 
	        // lblTerminalByte
	        // 
	        this.lblTerminalByte.BackColor = Color.Transparent;
	        this.lblTerminalByte.BackgroundStyle.CornerType = eCornerType.Square;
	        this.lblTerminalByte.Location = new Point(194, 25);
	        this.lblTerminalByte.Name = "lblTerminalByte";
	        this.lblTerminalByte.Size = new Size(42, 19);
	        this.lblTerminalByte.TabIndex = 7;
	        this.lblTerminalByte.Tag = "TRANSMISSION_BYTE";
	        this.lblTerminalByte.Text = "バイト";
	        // 
	        // lblTopByte
	        // 
	        this.lblTopByte.BackColor = Color.Transparent;
	        this.lblTopByte.BackgroundStyle.CornerType = eCornerType.Square;
	        this.lblTopByte.Location = new Point(194, 2);
	        this.lblTopByte.Name = "lblTopByte";
	        this.lblTopByte.Size = new Size(42, 19);
	        this.lblTopByte.TabIndex = 3;
	        this.lblTopByte.Tag = "TRANSMISSION_BYTE";
	        this.lblTopByte.Text = "バイト";
	        // 
	        // iniTopCode
	        // 
	        this.iniTopCode.BackgroundStyle.Class = "DateTimeInputBackground";
	        this.iniTopCode.BackgroundStyle.CornerType = eCornerType.Square;
	        this.iniTopCode.ButtonFreeText.Shortcut = eShortcut.F2;
	        this.iniTopCode.ImeMode = ImeMode.Disable;
	        this.iniTopCode.Location = new Point(103, 2);
	        this.iniTopCode.MaxValue = 4;
	        this.iniTopCode.MinValue = 0;
	        this.iniTopCode.Name = "iniTopCode";
	        this.iniTopCode.ShowUpDown = true;
	        this.iniTopCode.Size = new Size(80, 19);
	        this.iniTopCode.TabIndex = 2;
	        this.iniTopCode.ValueChanged += new EventHandler(this.iniTopCode_ValueChanged);
	        // 
	        // iniTerminalCode
	        // 
	        this.iniTerminalCode.BackgroundStyle.Class = "DateTimeInputBackground";
	        this.iniTerminalCode.BackgroundStyle.CornerType = eCornerType.Square;
	        this.iniTerminalCode.ButtonFreeText.Shortcut = eShortcut.F2;
	        this.iniTerminalCode.ImeMode = ImeMode.Disable;
	        this.iniTerminalCode.Location = new Point(103, 24);
	        this.iniTerminalCode.MaxValue = 4;
	        this.iniTerminalCode.MinValue = 0;
	        this.iniTerminalCode.Name = "iniTerminalCode";
	        this.iniTerminalCode.ShowUpDown = true;
	        this.iniTerminalCode.Size = new Size(80, 19);
	        this.iniTerminalCode.TabIndex = 6;
	        this.iniTerminalCode.ValueChanged += new EventHandler(this.iniTerminalCode_ValueChanged);
	        // 
	        // lblTerminalCode
	        // 
	        this.lblTerminalCode.BackColor = Color.Transparent;
	        this.lblTerminalCode.BackgroundStyle.CornerType = eCornerType.Square;
	        this.lblTerminalCode.Location = new Point(12, 25);
	        this.lblTerminalCode.Name = "lblTerminalCode";
	        this.lblTerminalCode.Size = new Size(89, 19);
	        this.lblTerminalCode.TabIndex = 5;
	        this.lblTerminalCode.Tag = "TRANSMISSION_TERMINAL_CODE";
	        this.lblTerminalCode.Text = "終端コード:";
	        // 
	        // lblTopCode
	        // 
	        this.lblTopCode.BackColor = Color.Transparent;
	        this.lblTopCode.BackgroundStyle.CornerType = eCornerType.Square;
	        this.lblTopCode.Location = new Point(12, 2);
	        this.lblTopCode.Name = "lblTopCode";
	        this.lblTopCode.Size = new Size(89, 19);
	        this.lblTopCode.TabIndex = 1;
	        this.lblTopCode.Tag = "TRANSMISSION_TOP_CODE";
	        this.lblTopCode.Text = "先頭コード:";
	        // 
	        // gbxOptions
	        // 
	        this.gbxOptions.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
	        this.gbxOptions.BackColor = Color.Transparent;
	        this.gbxOptions.Controls.Add(this.lblsec);
	        this.gbxOptions.Controls.Add(this.iniPingSend);
	        this.gbxOptions.Controls.Add(this.chkCutOffMoreOneMin);
	        this.gbxOptions.Controls.Add(this.chkMaintainConnection);
	        this.gbxOptions.Controls.Add(this.chkUseRespondData);
	        this.gbxOptions.Controls.Add(this.chkPingSend);
	        this.gbxOptions.DisabledBackColor = Color.Empty;
	        this.gbxOptions.DrawTitleBox = false;
	        this.gbxOptions.Location = new Point(12, 164);
	        this.gbxOptions.Name = "gbxOptions";
	        this.gbxOptions.Size = new Size(398, 122);
	        this.gbxOptions.Style.BorderBottom = eStyleBorderType.Solid;
	        this.gbxOptions.Style.BorderBottomColor = SystemColors.ControlDark;
	        this.gbxOptions.Style.BorderBottomWidth = 1;
	        this.gbxOptions.Style.BorderColor = SystemColors.ControlDark;
	        this.gbxOptions.Style.BorderLeft = eStyleBorderType.Solid;
	        this.gbxOptions.Style.BorderLeftColor = SystemColors.ControlDark;
	        this.gbxOptions.Style.BorderLeftWidth = 1;
	        this.gbxOptions.Style.BorderRight = eStyleBorderType.Solid;
	        this.gbxOptions.Style.BorderRightColor = SystemColors.ControlDark;
	        this.gbxOptions.Style.BorderRightWidth = 1;
	        this.gbxOptions.Style.BorderTop = eStyleBorderType.Solid;
	        this.gbxOptions.Style.BorderTopColor = SystemColors.ControlDark;
	        this.gbxOptions.Style.BorderTopWidth = 1;
	        this.gbxOptions.Style.CornerType = eCornerType.Square;
	        this.gbxOptions.StyleMouseDown.CornerType = eCornerType.Square;
	        this.gbxOptions.StyleMouseOver.CornerType = eCornerType.Square;
	        this.gbxOptions.TabIndex = 2;
	        this.gbxOptions.Tag = "TRANSMISSION_OPTION";
	        this.gbxOptions.Text = "オプション";
	        // 
	        // lblsec
	        // 
	        this.lblsec.BackColor = Color.Transparent;
	        this.lblsec.BackgroundStyle.CornerType = eCornerType.Square;
	        this.lblsec.Enabled = false;
	        this.lblsec.Location = new Point(189, 2);
	        this.lblsec.Name = "lblsec";
	        this.lblsec.Size = new Size(91, 19);
	        this.lblsec.TabIndex = 3;
	        this.lblsec.Tag = "TRANSMISSION_SEC";
	        this.lblsec.Text = "秒周期";
	        // 
	        // iniPingSend
	        // 
	        this.iniPingSend.BackgroundStyle.Class = "DateTimeInputBackground";
	        this.iniPingSend.BackgroundStyle.CornerType = eCornerType.Square;
	        this.iniPingSend.ButtonFreeText.Shortcut = eShortcut.F2;
	        this.iniPingSend.Enabled = false;
	        this.iniPingSend.ImeMode = ImeMode.Disable;
	        this.iniPingSend.Location = new Point(103, 2);
	        this.iniPingSend.MaxValue = 10;
	        this.iniPingSend.MinValue = 1;
	        this.iniPingSend.Name = "iniPingSend";
	        this.iniPingSend.ShowUpDown = true;
	        this.iniPingSend.Size = new Size(80, 19);
	        this.iniPingSend.TabIndex = 2;
	        this.iniPingSend.Value = 2;
	        // 
	        // chkMaintainConnection
	        // 
	        this.chkMaintainConnection.BackColor = Color.Transparent;
	        this.chkMaintainConnection.BackgroundStyle.CornerType = eCornerType.Square;
	        this.chkMaintainConnection.Location = new Point(12, 52);
	        this.chkMaintainConnection.Name = "chkMaintainConnection";
	        this.chkMaintainConnection.Size = new Size(182, 23);
	        this.chkMaintainConnection.Style = eDotNetBarStyle.StyleManagerControlled;
	        this.chkMaintainConnection.TabIndex = 5;
	        this.chkMaintainConnection.Tag = "TRANSMISSION_KEEP_CONNECTION";
	        this.chkMaintainConnection.Text = "確立したコネクションを維持する";
	        this.chkMaintainConnection.TextColor = Color.Black;
	        this.chkMaintainConnection.CheckedChanged += new EventHandler(this.chkMaintainConnection_CheckedChanged);
	        // 
	        // chkUseRespondData
	        // 
	        this.chkUseRespondData.BackColor = Color.Transparent;
	        this.chkUseRespondData.BackgroundStyle.CornerType = eCornerType.Square;
	        this.chkUseRespondData.Location = new Point(12, 27);
	        this.chkUseRespondData.Name = "chkUseRespondData";
	        this.chkUseRespondData.Size = new Size(156, 23);
	        this.chkUseRespondData.Style = eDotNetBarStyle.StyleManagerControlled;
	        this.chkUseRespondData.TabIndex = 4;
	        this.chkUseRespondData.Tag = "TRANSMISSION_USE_DATA";
	        this.chkUseRespondData.Text = "応答データを使用する";
	        this.chkUseRespondData.TextColor = Color.Black;
	        // 
	        // chkPingSend
	        // 
	        this.chkPingSend.BackColor = Color.Transparent;
	        this.chkPingSend.BackgroundStyle.CornerType = eCornerType.Square;
	        this.chkPingSend.Location = new Point(12, 2);
	        this.chkPingSend.Name = "chkPingSend";
	        this.chkPingSend.Size = new Size(89, 23);
	        this.chkPingSend.Style = eDotNetBarStyle.StyleManagerControlled;
	        this.chkPingSend.TabIndex = 1;
	        this.chkPingSend.Tag = "TRANSMISSION_SEND_PING";
	        this.chkPingSend.Text = "Ping送信";
	        this.chkPingSend.TextColor = Color.Black;
	        this.chkPingSend.CheckedChanged += new EventHandler(this.chkPingSend_CheckedChanged);
	        // 
	        // btnCancel
	        // 
	        this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
	        this.btnCancel.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
	        this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
	        this.btnCancel.DialogResult = DialogResult.Cancel;
	        this.btnCancel.Location = new Point(334, 291);
	        this.btnCancel.Name = "btnCancel";
	        this.btnCancel.Size = new Size(75, 23);
	        this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
	        this.btnCancel.TabIndex = 13;
	        this.btnCancel.Tag = "COMMON_CANCEL";
	        this.btnCancel.Text = "キャンセル";
	        // 
	        // btnOK
	        // 
	        this.btnOK.AccessibleRole = AccessibleRole.PushButton;
	        this.btnOK.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
	        this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
	        this.btnOK.Location = new Point(253, 291);
	        this.btnOK.Name = "btnOK";
	        this.btnOK.Size = new Size(75, 23);
	        this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
	        this.btnOK.TabIndex = 12;
	        this.btnOK.Text = "OK";
	        this.btnOK.Click += new EventHandler(this.btnOK_Click);
	        // 
	        // chkCutOffMoreOneMin
	        // 
	        this.chkCutOffMoreOneMin.BackColor = Color.Transparent;
	        this.chkCutOffMoreOneMin.BackgroundStyle.CornerType = eCornerType.Square;
	        this.chkCutOffMoreOneMin.Location = new Point(29, 78);
	        this.chkCutOffMoreOneMin.Name = "chkCutOffMoreOneMin";
	        this.chkCutOffMoreOneMin.Size = new Size(358, 23);
	        this.chkCutOffMoreOneMin.Style = eDotNetBarStyle.StyleManagerControlled;
	        this.chkCutOffMoreOneMin.TabIndex = 6;
	        this.chkCutOffMoreOneMin.Tag = "TRANSMISSION_CUT_OFF_CONNECTION";
	        this.chkCutOffMoreOneMin.Text = "1分以上タグを検出しない場合コネクションを切断する";
	        this.chkCutOffMoreOneMin.TextColor = Color.Black;
	        // 
	        // EventTransmission
	        // 
	        this.AcceptButton = this.btnOK;
	        this.AutoScaleDimensions = new SizeF(6F, 12F);
	        this.AutoScaleMode = AutoScaleMode.Font;
	        this.CancelButton = this.btnCancel;
	        this.ClientSize = new Size(422, 319);
	        this.Controls.Add(this.btnCancel);
	        this.Controls.Add(this.btnOK);
	        this.Controls.Add(this.gbxSendDestination);
	        this.Controls.Add(this.gbxDataFormat);
	        this.Controls.Add(this.gbxOptions);
	        this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (128)));
	        this.ForeColor = SystemColors.ActiveCaptionText;
	        this.FormBorderStyle = FormBorderStyle.FixedSingle;
	        this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
	        this.MaximizeBox = false;
	        this.MinimizeBox = false;
	        this.Name = "EventTransmission";
	        this.ShowInTaskbar = false;
	        this.StartPosition = FormStartPosition.CenterParent;
	        this.Tag = "TRANSMISSION_TCP_TITEL";
	        this.Text = "Event Transmission(TCP)";
	        this.gbxSendDestination.ResumeLayout(false);
	        ((ISupportInitialize) this.itiPort).EndInit();
	        ((ISupportInitialize) this.ipAddressInput).EndInit();
	        this.gbxDataFormat.ResumeLayout(false);
	        this.gbxDataFormat.PerformLayout();
	        ((ISupportInitialize) this.iniTopCode).EndInit();
	        ((ISupportInitialize) this.iniTerminalCode).EndInit();
	        this.gbxOptions.ResumeLayout(false);
	        ((ISupportInitialize) this.iniPingSend).EndInit();
	        this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
