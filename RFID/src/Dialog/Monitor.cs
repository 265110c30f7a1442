/*
 * Connects to an RFID reader by IP address and port and lists each card it reports in a grid with
 * card type, UID, two names and authority. btnConnect_Click starts or stops monitoring through
 * CommunicationManager, which calls back SetRFIDInfomation with reader details, AddCardInfo for
 * each card read and StopMonitor when monitoring ends; each callback uses Invoke to run on the UI
 * thread. SetMonitorOnlineMode is where this file sets GlobalVariable.IsMonitorWorking and
 * switches the dependent controls, and AddCardInfo accepts cards only while that flag is set.
 * Whether names may be edited is recorded per IP in ipAddressLast and applied by SetDGVNameStatus.
 * The format combo redraws names as text or hex from cardInfoDic, and registering unregistered
 * UIDs adds them to the project tag list and then closes the form.
 */
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.Communication;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Configuration = CommonLibrary.GlobalHelper.Configuration.ConfigurationData;
using Global = CommonLibrary.GlobalHelper.Global.GlobalFunction;

namespace RFID.Dialog
{
    public partial class Monitor : Form
    {
        /// <summary>
        /// Copy of the name editability that SetDGVNameStatus decided for the current IP;
        /// CellValueChanged reads it before copying names between rows, and the format handler
        /// reads it when returning to text display.
        /// </summary>
        private bool canEdit = false;
        /// <summary>
        /// Counter of the last accepted card read. AddCardInfo skips any read whose Counter equals
        /// it, so repeated reports of one read add only one row. SetMonitorOnlineMode resets it to
        /// "00" on every mode change.
        /// </summary>
        private string previousCounter = "00";
        /// <summary>
        /// Register-button state last requested through SetRegisiterStatus. It is kept even while
        /// hex display forces the button off, so switching back to text can restore it.
        /// </summary>
        private bool isRegisterEnabled = false;

        /// <summary>
        /// Localized text written into the authority column for tags with authority 0.
        /// btnRegisiter_Click finds unregistered rows by comparing the cell text against this same
        /// string, so both sides must use this field.
        /// </summary>
        private string unregistered = MultiLanguage.Instance.GetText("MONITOR_UNREGISTERED");

        /// <summary>
        /// Key chứa ip address đã connected để biết lần trước đã connected nút nào 
        /// (value = true => Yes, value = false => No)
        /// Xác định enable status cho DataGridView column 3, 4 (Name1, Name2)
        /// </summary>
        private Dictionary<string, bool> ipAddressLast = new Dictionary<string, bool>();
        /// <summary>
        /// When true, FormClosing asks for confirmation while monitoring is active.
        /// btnRegisiter_Click clears it before its own Close, and FormClosing sets it back to true
        /// on every call.
        /// </summary>
        private bool doCloseCheck = true;
        /// <summary>
        /// Firmware string taken from info[1] in SetRFIDInfomation. It decides whether card names
        /// are shown, whether hex display is possible and whether the format combo is enabled.
        /// </summary>
        private string firmwareVersion = string.Empty;

        /// <summary>
        /// Passed by ref to ValidatingField in CellValidating. When Item1 is true, CellValidated
        /// writes Item2 into the validated cell and then resets the tuple to (false, empty).
        /// </summary>
        private Tuple<bool, string> encodingText = Tuple.Create(false, string.Empty);
        /// <summary>
        /// Set on each edit-mode validation as (validation ran, input accepted).
        /// </summary>
        private Tuple<bool, bool> validateResult = Tuple.Create(false, false);

        // ipaddress connect successfully
        private string ipAddressConnect = string.Empty;

        /// <summary>
        /// Lưu trữ thông tin tag hiển thị dựa vào UID (để tiện cho việc thay đổi format hiển thị)
        /// </summary>
        private readonly Dictionary<string, CardInfo> cardInfoDic = new Dictionary<string, CardInfo>();

        /// <summary>
        /// Vị trí combobox display format trước đó
        /// </summary>
        private int lastDisplayFormatIndex = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public Monitor()
        {
            // Only builds the controls here; localized text, saved settings and the communication
            // subscriptions are all set up in Monitor_Load.
            InitializeComponent();
        }

        #region Dialog and Control Defaults

        /// <summary>
        /// Load 
        /// </summary>
        void Monitor_Load(object sender, EventArgs e)
        {
            // The order matters here. SetTagName must run before UpdateStrings so the column
            // headers get localized. SubscribeEvents must run before any connect.
            // SetMonitorOnlineMode(false) fills the format combo and sets the offline button and
            // light text. If any step throws, the rest is skipped, the error is logged and the
            // form still opens.
            try
            {
                // Set header name
                SetTagName();

                //Multi Language
                MultiLanguage.Instance.UpdateStrings(this, null);

                // add event
                SubscribeEvents();

                // clear
                ipAddressLast = new Dictionary<string, bool>();

                // default status
                SetMonitorOnlineMode(false);

                // Restores the reader address and port saved by SaveIpaddressPort. GetPortNoIndex
                // maps the saved port text to an index in cmbPortNo, whose items are 2101 and
                // 2102.
                ipAddressInput.Value = DialogHelper.Instance.MainSettingDC.MonitorReaderInfo.IpAddress;
                cmbPortNo.SelectedIndex = DialogHelper.Instance.GetPortNoIndex(DialogHelper.Instance.MainSettingDC.MonitorReaderInfo.PortNo);

                // set dialog size position
                Global.SetSizePosition(this, DialogHelper.Instance.MainSettingDC.DialogInfoList.ContainsKey("Monitor") ? DialogHelper.Instance.MainSettingDC.DialogInfoList["Monitor"] : string.Empty, true);

                // dgv name status
                SetDGVNameStatus();
            }
            catch (Exception ex)
            {
                // Every handler in this form logs exceptions through ExceptionManager and shows no
                // message, so a failing step silently leaves the steps after it undone.
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// FormClosing
        /// </summary>
        void Monitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A close caused by the owner closing is cancelled, so this dialog stays open and
                // FormClosed does not run on that path.
                if (e.CloseReason == CloseReason.FormOwnerClosing)
                {
                    e.Cancel = true;
                    return;
                }

                // Only prompts while monitoring is active. Yes stops the monitor and lets the
                // close continue; No cancels the close. When monitoring is off, the form closes
                // without asking.
                if (doCloseCheck)
                {
                    if (GlobalVariable.IsMonitorWorking)
                    {
                        if (MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_13"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // select yes
                            StopMonitor();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
                // Reset after every close attempt so the next one prompts again, including after
                // btnRegisiter_Click skipped the prompt.
                doCloseCheck = true;
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// FormClosed
        /// </summary>
        void Monitor_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // StopMonitor runs here even if FormClosing already stopped monitoring, so the
                // shared flag always ends up offline. Position and size are then saved under the
                // "Monitor" key that Monitor_Load reads back, and the unsubscribe keeps
                // CommunicationManager from calling this closed form.
                this.StopMonitor();
                // hold position and size before dispose
                DialogHelper.Instance.MainSettingDC.DialogInfoList["Monitor"] = Global.HoldPositionSize(this, true);
                this.UnsubscribeEvents();

                // Hands control back to the owner, which is cast to MainForm.
                DialogHelper.Instance.BeforeOrAfterMonitor(false, (MainForm)this.Owner);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        #endregion Dialog and Control Defaults

        #region Button Events

        /// <summary>
        /// 参照ボタン押下 => IPアドレスとポート番号を伝える
        /// </summary>
        void btnRef_Click(object sender, EventArgs e)
        {
            // The using declaration disposes the unit list dialog when this try block ends.
            try
            {
                using UnitList unitList = (UnitList)DialogHelper.Instance.ShowDialog(DialogType.RFIDUnitList, new object[1], null);
                // Takes the first selected reader. An empty selection gives null, and the inputs
                // are left unchanged.
                ReaderInfoDC infoDC = unitList.SelectedReaderList.Count == 0 ? null : unitList.SelectedReaderList[0];

                if (infoDC != null)
                {
                    // Only fills the IP and port inputs. Nothing connects until the connect button
                    // is pressed.
                    ipAddressInput.Value = infoDC.IpAddress;
                    cmbPortNo.SelectedIndex = DialogHelper.Instance.GetPortNoIndex(infoDC.PortNo);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Khi bấm button 接続
        /// </summary>
        void btnConnect_Click(object sender, EventArgs e)
        {
            // The button toggles. While monitoring it disconnects. Otherwise it checks the IP and
            // the adapter, clears old rows if needed and starts monitoring. The form only switches
            // to online mode later, when SetRFIDInfomation receives reader info.
            try
            {
                // Lets CommunicationManager show its messages through DialogHelper with this form
                // as owner.
                Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> msgFunc = new Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult>(
                    delegate (string message, MessageBoxButtons type, MessageBoxIcon icon)
                    {
                        return DialogHelper.Instance.ShowMessage(this, message, type, icon);
                    });

                // 操作ボタンが”切断”の場合
                if (GlobalVariable.IsMonitorWorking)
                {
                    StopMonitor();
                }
                else
                {
                    // An empty IP shows an error and starts nothing.
                    if (string.IsNullOrEmpty(ipAddressInput.Value))
                    {
                        MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_43"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Returns without starting when DialogHelper reports that the selected
                        // adapter is not alive; any message comes from that helper.
                        if (!DialogHelper.Instance.IsSelectedAdapterAlive())
                        {
                            return;
                        }

                        // Existing rows from a different IP than the last successful connection
                        // are cleared without asking. For the same IP the user is asked, and on No
                        // the new reads are appended to the old rows. ipAddressConnect is set in
                        // SetMonitorOnlineMode(true).
                        if (dgvMonitorList.RowCount > 0)
                        {
                            // 検出中のIPアドレスが以前のIPアドレスと異なる場合
                            if (this.ipAddressConnect != ipAddressInput.Value)
                            {
                                this.ClearAllUIDTag();
                            }
                            // 検出中のIPアドレスが以前のIPアドレスと同じ場合
                            else if (MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_14"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                this.ClearAllUIDTag();
                            }
                        }

                        // set infomation and start monitor, save ipaddress, portno
                        if (CommunicationManager.Instance.MonitorStart(new List<object>() { ipAddressInput.Value, int.Parse(cmbPortNo.Text) }, msgFunc))
                        {
                            // The IP and port are saved to settings only when MonitorStart returns
                            // true. If the port combo text is not a number, int.Parse throws and
                            // the catch logs the error.
                            this.SaveIpaddressPort();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// 未登録UIDをタグリストに登録
        /// </summary>
        private void btnRegisiter_Click(object sender, EventArgs e)
        {
            try
            {
                // Becomes true when the 500-entry tag list limit stops the loop. It is then passed
                // on as the register button's requested state.
                bool isOverCount = false;

                // After confirmation, walks every row. Only rows whose authority cell holds the
                // unregistered text are candidates.
                if (MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_11"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    for (int i = 0; i < dgvMonitorList.RowCount; i++)
                    {
                        // Column 5 holds either the unregistered text or the authority value from
                        // the card, so registered rows never match.
                        if (dgvMonitorList.Rows[i].Cells[5].Value.ToString() == unregistered) // authority check
                        {
                            // check 500 uid
                            if (DialogHelper.Instance.ProjectDC.TagInfoDCList.Count < 500)
                            {
                                // check sae UID
                                if (DialogHelper.Instance.ProjectDC.TagInfoDCList.Where(info => info.UID == dgvMonitorList[2, i].Value.ToString()).Count() == 0)
                                {
                                    // save UID
                                    TagInfoDC info = new TagInfoDC();
                                    // New entries get authority 1, MasterTagItem.None, protection
                                    // on and the names currently shown in columns 3 and 4.
                                    info.UID = dgvMonitorList[2, i].Value.ToString();
                                    info.Authority = 1;

                                    info.Name1 = dgvMonitorList[3, i].Value.ToString();
                                    info.Name2 = dgvMonitorList[4, i].Value.ToString();

                                    info.MasterTag = MasterTagItem.None;
                                    info.IsProtected = true;

                                    // An entry is appended only when no entry with this UID exists
                                    // yet, so several grid rows with one UID produce a single tag
                                    // entry.
                                    DialogHelper.Instance.ProjectDC.TagInfoDCList.Add(info);
                                }

                                // The row is marked "1" whether a new entry was added or the UID
                                // was already listed, so it no longer counts as unregistered.
                                dgvMonitorList.Rows[i].Cells[5].Value = "1";
                            }
                            else
                            {
                                // Reaching the limit stops the loop and leaves the remaining
                                // unregistered rows unchanged. Example: with 499 entries and three
                                // new unregistered UIDs, the first is added (count 500) and the
                                // second shows this message and ends the loop.
                                MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_42"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                isOverCount = true;
                                break;
                            }
                        }
                    }

                    // set regisiter button
                    SetRegisiterStatus(isOverCount);

                    // update tags
                    DialogHelper.Instance.RefreshTagListAfterRegister();
                    // Skips the FormClosing prompt for this close. FormClosed still stops the
                    // monitor, saves the layout and returns to the owner.
                    doCloseCheck = false;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// クリア押下
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // After confirmation, removes all rows and disables the clear and register buttons
                // through ClearAllUIDTag.
                if (MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_12"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    ClearAllUIDTag();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// 検出を終了する(終了)
        /// </summary>
        void btnFinish_Click(object sender, EventArgs e)
        {
            try
            {
                // Goes through FormClosing, so an active monitor still asks for confirmation.
                Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Set infomation returned from monitor
        /// </summary>
        /// <param name="info">Infomation returned from monitor</param>
        /// <returns>
        /// Return true if the communication is aliveand and the monitor function continue.
        /// Return false if the communication is faile or died.
        /// </returns>
        private bool SetRFIDInfomation(List<object> info)
        {
            // Starts false, so a list with the wrong item count or an exception reports failure
            // back to CommunicationManager.
            bool result = false;

            try
            {
                // Called on the communication thread. Invoke runs the same method on the UI
                // thread, waits for it and returns its bool.
                if (InvokeRequired)
                {
                    result = (bool)Invoke(new CommunicationManager.SetRFIDInfo(SetRFIDInfomation), new object[] { info });
                }
                else
                {
                    // Expected items: [0] reader name, [1] firmware, [2] and [3] uint CRC values,
                    // [4] MAC address. Any other count leaves the labels untouched and returns
                    // false. The CRC and editability checks below run only for an IP not yet
                    // recorded in ipAddressLast; a recorded IP goes straight to display with true.
                    if (info.Count == 5)
                    {
                        // check connect to server checked
                        if (!ipAddressLast.Keys.Contains(ipAddressInput.Value))
                        {
                            // If CRC has changed by the output adjustment => Change the warning screen (output adjustment done)
                            if ((uint)info[2] != 0 && (uint)info[3] != 0)
                            {
                                // When both CRCs are non-zero, CompareCRC decides. A match records
                                // the IP with names editable. If either CRC is zero, the values
                                // are not compared and the IP is recorded as editable.
                                result = DialogHelper.Instance.CompareCRC((uint)info[2], (uint)info[3]);
                                if (result)
                                {
                                    // if same MAC -> set can edit depend on status, if not, get from INI
                                    AddConnectedIpAddress(true);
                                }
                            }
                            else
                            {
                                AddConnectedIpAddress(true);
                                result = true;
                            }

                            // If Mac address different, popup check to get TagInfo.ini and duplicate process
                            if (!result)
                            {
                                // On a CRC mismatch the user chooses. Yes uploads through
                                // UploadBeforeMonitor with the IP and port text and records the IP
                                // as editable only if that succeeds. No continues with names
                                // read-only. Cancel returns false. A failed upload or Cancel
                                // records nothing, so the next connect asks again.
                                DialogResult res = MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_46"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                if (res == DialogResult.Yes)
                                {
                                    result = DialogHelper.Instance.UploadBeforeMonitor(new object[] { ipAddressInput.Value, cmbPortNo.Text });
                                    if (!result)
                                    {
                                        return result;
                                    }

                                    // if same MAC -> set can edit depend on status, if not, get from INI
                                    AddConnectedIpAddress(true);
                                }
                                else if (res == DialogResult.No)
                                {
                                    result = true;

                                    // if same MAC -> set can edit depend on status, if not, get from INI
                                    AddConnectedIpAddress(false);
                                }
                                else
                                {
                                    return result;
                                }
                            }
                        }
                        else
                        {
                            result = true;
                        }

                        // Reached only when result is true. Fills the reader name, firmware and
                        // MAC labels.
                        lblDisplayedName.Text = (string)info[0];
                        lblDisplayedFirmware.Text = (string)info[1];

                        // Stored before SetMonitorOnlineMode, because InitDisplayFormatCombo uses
                        // it to enable or disable the format combo.
                        this.firmwareVersion = (string)info[1];

                        lblDisplayedMACaddress.Text = (string)info[4];

                        // This is where IsMonitorWorking becomes true, so AddCardInfo only accepts
                        // cards from here on. SetDGVNameStatus then applies the editability
                        // recorded for this IP.
                        SetMonitorOnlineMode(true);

                        // DGV name status
                        SetDGVNameStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }

            return result;
        }

        /// <summary>
        /// エラー詳細 button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnErrorDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // The error status dialog is disposed as soon as ShowDialog returns.
                DialogHelper.Instance.ShowDialog(DialogType.ErrorStatus, null, null).Dispose();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        #endregion Button Events

        #region DataGridView Events

        /// <summary>
        /// Validate cell
        /// </summary>
        private void dgvMonitorList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Only a cell in edit mode is validated. ValidatingField may fill encodingText
                // with converted text, which CellValidated then writes back.
                if (dgvMonitorList.CurrentCell.IsInEditMode)
                {
                    bool isInputSuccess = DialogHelper.Instance.ValidatingField(e, ref encodingText);
                    validateResult = Tuple.Create(true, isInputSuccess);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Set encodingText from CellValidating
        /// </summary>
        private void dgvMonitorList_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header rows are ignored. The tuple is reset after use, so the converted text is
                // written only once, to the cell that was just validated.
                if (e.RowIndex >= 0 && encodingText.Item1)
                {
                    // update iso8859-1 text if validate success
                    dgvMonitorList[e.ColumnIndex, e.RowIndex].Value = encodingText.Item2;
                    encodingText = Tuple.Create(false, string.Empty);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Cell value changed
        /// </summary>
        private void dgvMonitorList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Rows without a UID are ignored. If the changed cell is the current cell and is
                // in edit mode, the change is the user's own name edit; otherwise a UID cell
                // change while names are editable copies names from earlier rows.
                if (e.RowIndex >= 0 && dgvMonitorList.Rows[e.RowIndex].Cells[2].Value != null) // If cell UID != null
                {
                    string uid = dgvMonitorList.Rows[e.RowIndex].Cells[2].Value.ToString();

                    // If change Name 1, Name 2 on edit mode
                    if (e.ColumnIndex == dgvMonitorList.CurrentCell.ColumnIndex && e.RowIndex == dgvMonitorList.CurrentCell.RowIndex && dgvMonitorList.CurrentCell.IsInEditMode)
                    {
                        // update name 1
                        if (e.ColumnIndex == 3)
                        {
                            // A null cell counts as an empty name. The new name goes to the tag
                            // list entry for this UID, then to every other grid row with the same
                            // UID.
                            string name = (dgvMonitorList.Rows[e.RowIndex].Cells[3].Value ?? string.Empty).ToString();
                            DialogHelper.Instance.UpdateNameForTagListByUID(uid, name, 1); // update tagInfo list
                            this.UpdateAllDGVName(uid, name, 1);
                        }
                        // update name 2
                        if (e.ColumnIndex == 4)
                        {
                            string name = (dgvMonitorList.Rows[e.RowIndex].Cells[4].Value ?? string.Empty).ToString();
                            DialogHelper.Instance.UpdateNameForTagListByUID(uid, name, 2); // update tagInfo list
                            this.UpdateAllDGVName(uid, name, 2);
                        }
                    }
                    // Uid change
                    else if (e.ColumnIndex == 2 && canEdit)
                    {
                        // Before this change is caused with the input of the registration UID,
                        // Acquire the name1m name2 that corresponds from the registration UID
                        // And set a name
                        for (int i = 0; i < e.RowIndex; i++)
                        {
                            // AddCardInfo writes the UID before the names, so this fills columns 3
                            // and 4 from earlier rows with the same UID. AddCardInfo then leaves
                            // those names alone because the cells are no longer null. If rows 0
                            // and 2 both match, row 2 is copied last and its names win.
                            if (dgvMonitorList.Rows[i].Cells[2].Value.ToString() == uid)
                            {
                                dgvMonitorList.Rows[e.RowIndex].Cells[3].Value = dgvMonitorList.Rows[i].Cells[3].Value;
                                dgvMonitorList.Rows[e.RowIndex].Cells[4].Value = dgvMonitorList.Rows[i].Cells[4].Value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        #endregion DataGridView Events

        #region Override Functions

        /// <summary>
        /// ProcessCmdKey
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Standard Windows message codes for key down and system key down.
            int WM_KEYDOWN = 0x100;
            int WM_SYSKEYDOWN = 0x104;

            try
            {
                // Chỉ đóng cửa số khi bấm button esc
                if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
                {
                    // Escape closes through the normal path, so FormClosing still asks while
                    // monitoring. The key is also passed on to the base handler afterwards.
                    if (keyData == (Keys.Escape))
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion Override Functions

        #region Ime Mode

        /// <summary>
        /// CellLeave
        /// </summary>
        private void dgvMonitorList_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Leaving a header cell has a negative index and changes nothing.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // IME input is turned off when leaving a data cell and put back to NoControl on
                // entering one.
                dgvMonitorList.ImeMode = ImeMode.Disable;
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// CellEnter
        /// </summary>
        private void dgvMonitorList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgvMonitorList.ImeMode = ImeMode.NoControl;
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        #endregion Ime Mode

        #region UI Control Function

        /// <summary>
        /// Stop monitor
        /// </summary>
        private void StopMonitor()
        {
            try
            {
                // The MonitorStop event can arrive on another thread; Invoke runs the stop on the
                // UI thread.
                if (InvokeRequired)
                {
                    Invoke(new CommunicationManager.StopMonitorOperation(StopMonitor));
                }
                else
                {
                    // Communication is stopped first, then the controls switch to offline and the
                    // reader labels are cleared. Grid rows are kept.
                    CommunicationManager.Instance.StopMonitor();

                    // on off status
                    SetMonitorOnlineMode(false);

                    lblDisplayedName.Text = string.Empty;
                    lblDisplayedFirmware.Text = string.Empty;
                    lblDisplayedMACaddress.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Save ipaddress, port to ini
        /// </summary>
        private void SaveIpaddressPort()
        {
            // save address
            DialogHelper.Instance.MainSettingDC.MonitorReaderInfo.IpAddress = ipAddressInput.Value;

            // save ip port
            DialogHelper.Instance.MainSettingDC.MonitorReaderInfo.PortNo = cmbPortNo.Text;
        }

        /// <summary>
        /// Set monitor status: online or offline
        /// </summary>
        private void SetMonitorOnlineMode(bool isON)
        {
            // Input controls are locked while online so the target cannot change mid-session. The
            // connect button text and the light color follow the flag.
            GlobalVariable.IsMonitorWorking = isON;

            // enable or disable control
            btnRef.Enabled = !GlobalVariable.IsMonitorWorking;
            ipAddressInput.Enabled = !GlobalVariable.IsMonitorWorking;
            cmbPortNo.Enabled = !GlobalVariable.IsMonitorWorking;

            // switch button text, and label lightning
            btnConnect.Text = GlobalVariable.IsMonitorWorking ? MultiLanguage.Instance.GetText("MONITOR_DISCONNECT") : MultiLanguage.Instance.GetText("MONITOR_CONNECT");
            lblLight.Text = GlobalVariable.IsMonitorWorking ? MultiLanguage.Instance.GetText("MONITOR_ONLINE") : MultiLanguage.Instance.GetText("MONITOR_OFFLINE");
            lblLight.BackColor = GlobalVariable.IsMonitorWorking ? Color.Lime : Color.Red;

            // clear counter
            previousCounter = "00";

            // previousCounter has just been reset, so a first read whose counter is "00" is
            // skipped like a repeat.
            if (isON)
            {
                // Records the IP of the successful connection. The next btnConnect_Click compares
                // against it to decide whether old rows are cleared silently.
                this.ipAddressConnect = ipAddressInput.Value;
            }

            // init display format combo
            InitDisplayFormatCombo(isON);
        }

        #endregion UI Control Function

        #region Event Function

        /// <summary>
        /// Subscribe events
        /// </summary>
        private void SubscribeEvents()
        {
            // Each handler is removed before it is added, so running this twice still leaves one
            // subscription. Delegates compare equal by target and method, so removing a new
            // delegate instance works.
            CommunicationManager.Instance.ReturnRFIDInfomation -= new CommunicationManager.SetRFIDInfo(SetRFIDInfomation);
            CommunicationManager.Instance.ReturnRFIDInfomation += new CommunicationManager.SetRFIDInfo(SetRFIDInfomation);

            CommunicationManager.Instance.AddCardInfomation -= new CommunicationManager.AddCardInfo(AddCardInfo);
            CommunicationManager.Instance.AddCardInfomation += new CommunicationManager.AddCardInfo(AddCardInfo);

            CommunicationManager.Instance.MonitorStop -= new CommunicationManager.StopMonitorOperation(StopMonitor);
            CommunicationManager.Instance.MonitorStop += new CommunicationManager.StopMonitorOperation(StopMonitor);
        }

        /// <summary>
        /// Unsubscribe events
        /// </summary>
        private void UnsubscribeEvents()
        {
            // Removes the three handlers added in SubscribeEvents.
            CommunicationManager.Instance.ReturnRFIDInfomation -= new CommunicationManager.SetRFIDInfo(SetRFIDInfomation);
            CommunicationManager.Instance.AddCardInfomation -= new CommunicationManager.AddCardInfo(AddCardInfo);
            CommunicationManager.Instance.MonitorStop -= new CommunicationManager.StopMonitorOperation(StopMonitor);
        }

        /// <summary>
        /// Get card type
        /// </summary>
        private string GetCardType(byte cardType)
        {
            // Any code other than the three listed gives an empty string in the card type column.
            string type = string.Empty;

            switch (cardType)
            {
                case 0x30:
                    type = "ISO/IEC 14443 Type A";
                    break;

                case 0x32:
                    type = "ISO/IEC 18092 Type F";
                    break;

                case 0x33:
                    type = "ISO/IEC 15693 Type V";
                    break;
            }

            return type;
        }

        /// <summary>
        /// Add card data to the list
        /// </summary>
        /// <param name="info">Card data</param>
        private void AddCardInfo(CardInfo info)
        {
            try
            {
                // Reads that arrive while offline or after the form is disposed are dropped.
                if (GlobalVariable.IsMonitorWorking && !this.IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        // Runs this method again on the UI thread with the same card data.
                        Invoke(new CommunicationManager.AddCardInfo(AddCardInfo), new object[] { info });
                    }
                    else
                    {
                        // Check Monitor counter mở rộng
                        if (!string.Equals(previousCounter, info.Counter) && int.Parse(info.ValidUidSize, System.Globalization.NumberStyles.AllowHexSpecifier) > 0)
                        {
                            // The grid holds at most 50 rows. A new read at the limit advances the
                            // counter so that read is not warned about twice, shows a warning and
                            // adds no row.
                            if (this.dgvMonitorList.RowCount == 50)
                            {
                                previousCounter = info.Counter;
                                MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_29"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            // The new row's index is the old row count. The No. column is 1-based,
                            // so the first row shows 1. Writing the UID raises CellValueChanged,
                            // which may fill the names first.
                            int i = this.dgvMonitorList.RowCount;
                            dgvMonitorList.Rows.Add();

                            dgvMonitorList[0, i].Value = i + 1;

                            // Card type (IC standard)
                            dgvMonitorList[1, i].Value = GetCardType(info.CardType);

                            // UID
                            dgvMonitorList[2, i].Value = info.UID;

                            // Name display
                            if (dgvMonitorList[3, i].Value == null)
                            {
                                // Names are shown only when Global.IsMonitorName accepts the
                                // firmware; otherwise they stay empty. UpdateDisplayName chooses
                                // hex or text according to the current format.
                                if (Global.IsMonitorName(this.firmwareVersion))
                                {
                                    this.UpdateDisplayName(dgvMonitorList[3, i], info.Name1, info.BinaryName1);
                                }
                                else
                                {
                                    dgvMonitorList[3, i].Value = string.Empty;
                                }
                            }

                            if (dgvMonitorList[4, i].Value == null)
                            {
                                if (Global.IsMonitorName(this.firmwareVersion))
                                {
                                    this.UpdateDisplayName(dgvMonitorList[4, i], info.Name2, info.BinaryName2);
                                }
                                else
                                {
                                    dgvMonitorList[4, i].Value = string.Empty;
                                }
                            }

                            // Authority
                            if (info.Authority == 0)
                            {
                                // Authority 0 writes the unregistered text and asks for the
                                // register button, which SetRegisiterStatus keeps off in hex mode.
                                // Other authority values are written as received.
                                dgvMonitorList[5, i].Value = unregistered; // chua dk
                                SetRegisiterStatus(true);
                            }
                            else
                            {
                                dgvMonitorList[5, i].Value = info.Authority; // da dk
                            }

                            // set focus here
                            dgvMonitorList.CurrentCell = dgvMonitorList[0, i];
                            // Selects and scrolls to the new row and enables Clear. cardInfoDic
                            // then stores this read under its UID, so a later read of the same UID
                            // replaces it; format switching redraws every row from that
                            // dictionary.
                            dgvMonitorList.FirstDisplayedCell = dgvMonitorList.CurrentCell;
                            btnClear.Enabled = true;

                            // set counter
                            previousCounter = info.Counter;

                            // Save card info to dictionary to change format display
                            this.cardInfoDic[info.UID] = info;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        #endregion Event Function

        #region Logic Function

        /// <summary>
        /// Set name header
        /// </summary>
        private void SetTagName()
        {
            (this.colICTag).Tag = "MONITOR_ICTAG_STANDARD";
            (this.colUID).Tag = "MONITOR_UID";
            // These tags are resource keys. UpdateStrings in Monitor_Load uses them to localize
            // the headers, so this must run first.
            this.colName1.Tag = "MONITOR_NAME1";
            this.colName2.Tag = "MONITOR_NAME2";
            (this.colAuthority).Tag = "MONITOR_AUTHORITY";
        }

        /// <summary>
        /// Clear dgv
        /// </summary>
        private void ClearAllUIDTag()
        {
            // Removes the top row until none remain. cardInfoDic is left as it is.
            while (dgvMonitorList.RowCount > 0)
            {
                if (dgvMonitorList.Rows[0] != null)
                {
                    dgvMonitorList.Rows.Remove(dgvMonitorList.Rows[0]);
                }
            }

            // Clear is disabled and the register button is turned off, and its requested state is
            // set to false as well.
            btnClear.Enabled = false;
            SetRegisiterStatus(false);
        }

        /// <summary>
        /// IP address list
        /// </summary>
        private void AddConnectedIpAddress(bool canEdit)
        {
            // The first value recorded for an IP wins, and later calls for that IP change nothing.
            // A new dictionary is created on each Load, so records last for one opening of the
            // form.
            if (!this.ipAddressLast.Keys.Contains(ipAddressInput.Value))
            {
                this.ipAddressLast.Add(ipAddressInput.Value, canEdit);
            }
        }

        /// <summary>
        /// Set column name enable status
        /// </summary>
        private void SetDGVNameStatus()
        {
            // An IP with no record gives read-only names. The lookup uses the current input text,
            // not ipAddressConnect.
            bool canEdit = false;
            if (!ipAddressLast.TryGetValue(ipAddressInput.Value, out canEdit))
            {
                canEdit = false;
            }
            colName1.ReadOnly = !canEdit;
            colName2.ReadOnly = !canEdit;

            // Cached for CellValueChanged and for restoring the name columns after hex display.
            this.canEdit = canEdit;
        }

        /// <summary>
        /// FindAndReplace name
        /// </summary>
        /// <param name="uid">UID</param>
        /// <param name="name">Name</param>
        /// <param name="updateTag">0: update all, 1: update name1, 2: update name2</param>
        private void UpdateAllDGVName(string uid, string name, int updateTag = 0)
        {
            // index counts rows so the current row, where the user typed, is skipped. updateTag 0
            // writes both name columns; 1 or 2 writes only column 3 or column 4.
            int index = -1;

            foreach (DataGridViewRow row in dgvMonitorList.Rows)
            {
                index++;
                if (index != dgvMonitorList.CurrentCell.RowIndex && row.Cells[2].Value.ToString() == uid)
                {
                    if (updateTag == 0 || updateTag == 1)
                    {
                        row.Cells[3].Value = name;
                    }

                    if (updateTag == 0 || updateTag == 2)
                    {
                        row.Cells[4].Value = name;
                    }
                }
            }
        }

        /// <summary>
        /// Is display binary name
        /// </summary>
        private bool IsDisplayBinaryName()
        {
            // Hex display needs firmware above FirmwareVersion150 and combo index 1. Either
            // condition alone shows text.
            return Global.IsFirmwareVersionAbove(this.firmwareVersion, CommonConstants.FirmwareVersion150) && this.IsNumericDisplay();
        }

        /// <summary>
        /// Update display name
        /// </summary>
        private void UpdateDisplayName(DataGridViewCell colName, string name, byte[] binaryName)
        {
            if (this.IsDisplayBinaryName())
            {
                colName.Value = BytesToHexString(binaryName);
            }
            else
            {
                colName.Value = name;
            }
        }

        /// <summary>
        /// Convert byte[] to HEX
        /// </summary>
        /// <param name="bytes">The byte[] array</param>
        /// <returns>The HEX string</returns>
        private static string BytesToHexString(byte[] bytes)
        {
            // 36 is only the starting capacity. Each byte becomes two uppercase hex digits, so
            // {0x0A, 0xFF} gives "0AFF" and an empty array gives an empty string.
            StringBuilder hex = new StringBuilder(36);
            foreach (byte by in bytes)
            {
                hex.Append(by.ToString("X2"));
            }

            return hex.ToString();
        }

        /// <summary>
        /// cmbDisplayFormat_SelectedIndexChanged
        /// </summary>
        private void CmbDisplayFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // No selection (-1) or reselecting the current format does nothing.
                int index = this.cmbDisplayFormat.SelectedIndex;
                if (index == -1 || index == this.lastDisplayFormatIndex)
                {
                    return;
                }

                // The selection has already changed, so this reflects the format just chosen.
                bool isNumericDisplay = this.IsDisplayBinaryName();

                bool needToSaveTagInfo = false;
                if (isNumericDisplay)
                {
                    // The INI setting decides whether the warning may appear. It appears only if
                    // some row's shown names differ from the names in the card's stored read.
                    if (Configuration.Default.GetValue(INIFile.SHOW_DIALOG, INIFile.REMEMBER_INFO_MESSAGE, INIFile.SHOW_MESSAGE) == INIFile.SHOW_MESSAGE)
                    {
                        bool needToShowWarning = false;
                        // まず確認
                        for (int i = 0; i < dgvMonitorList.RowCount; i++)
                        {
                            CardInfo cardInfo = cardInfoDic[dgvMonitorList[2, i].Value.ToString()];
                            if (!dgvMonitorList[3, i].Value.Equals(cardInfo.Name1) || !dgvMonitorList[4, i].Value.Equals(cardInfo.Name2))
                            {
                                needToShowWarning = true;
                                break;
                            }
                        }

                        if (needToShowWarning)
                        {
                            // ポップアップの事前警告画面
                            using (Form dialog = DialogHelper.Instance.ShowDialog(DialogType.RememberInfoMessage, null, null))
                            {
                                // If the warning dialog does not return OK, the combo goes back to
                                // index 0 with the handler detached, so this method does not run
                                // again. lastDisplayFormatIndex is left unchanged.
                                if (dialog.DialogResult != DialogResult.OK)
                                {
                                    this.cmbDisplayFormat.SelectedIndexChanged -= CmbDisplayFormat_SelectedIndexChanged;
                                    cmbDisplayFormat.SelectedIndex = 0; // stringに変更
                                    this.cmbDisplayFormat.SelectedIndexChanged += CmbDisplayFormat_SelectedIndexChanged;
                                    return;
                                }
                            }
                        }

                        // In hex mode registering is off and both name columns are read-only,
                        // whether or not the warning was shown.
                        this.btnRegisiter.Enabled = false;
                        this.colName1.ReadOnly = true;
                        this.colName2.ReadOnly = true;
                    }
                    else
                    {
                        this.btnRegisiter.Enabled = false;
                        this.colName1.ReadOnly = true;
                        this.colName2.ReadOnly = true;
                    }
                }
                else
                {
                    // Back in text mode, editability and the register button return to the states
                    // saved in canEdit and isRegisterEnabled.
                    this.colName1.ReadOnly = !this.canEdit;
                    this.colName2.ReadOnly = !this.canEdit;
                    this.btnRegisiter.Enabled = this.isRegisterEnabled;
                }

                for (int i = 0; i < dgvMonitorList.RowCount; i++)
                {
                    CardInfo cardInfo = cardInfoDic[dgvMonitorList[2, i].Value.ToString()];
                    if (isNumericDisplay)
                    {
                        // When switching to hex, a tag list entry whose shown name differs from
                        // the card's read name is reset to the read name before the grid is
                        // overwritten. Example: Name1 edited to "B" over a read "A" sets the entry
                        // back to "A".
                        TagInfoDC tagInfoDC = DialogHelper.Instance.ProjectDC.TagInfoDCList.Find(t => t.UID == cardInfo.UID);
                        if (tagInfoDC != null)
                        {
                            if (!dgvMonitorList[3, i].Value.Equals(cardInfo.Name1))
                            {
                                tagInfoDC.Name1 = cardInfo.Name1;
                                needToSaveTagInfo = true;
                            }
                            if (!dgvMonitorList[4, i].Value.Equals(cardInfo.Name2))
                            {
                                tagInfoDC.Name2 = cardInfo.Name2;
                                needToSaveTagInfo = true;
                            }
                        }
                    }

                    // Every row is redrawn from cardInfoDic, so in text mode the names shown are
                    // the card's read names, not earlier grid edits.
                    this.UpdateDisplayName(dgvMonitorList[3, i], cardInfo.Name1, cardInfo.BinaryName1);
                    this.UpdateDisplayName(dgvMonitorList[4, i], cardInfo.Name2, cardInfo.BinaryName2);
                }

                // The tag list is refreshed once, only if some entry was reset.
                if (needToSaveTagInfo)
                {
                    DialogHelper.Instance.RefreshTagListAfterRegister();
                }

                // Stored only after the redraw finishes, so an exception leaves the old index and
                // the same choice can be retried.
                this.lastDisplayFormatIndex = index;
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// True if the combobox selects the numeric (HEX) display, false for string display
        /// </summary>
        private bool IsNumericDisplay()
        {
            // Index 0 is the text item and index 1 the hex item, in the order
            // InitDisplayFormatCombo adds them.
            return this.cmbDisplayFormat.SelectedIndex == 1;
        }

        /// <summary>
        /// Init display format combo
        /// </summary>
        private void InitDisplayFormatCombo(bool isON)
        {
            // The items are added once, on the first call (from Monitor_Load), and text display is
            // selected.
            if (this.cmbDisplayFormat.Items.Count == 0)
            {
                this.cmbDisplayFormat.Items.AddRange(new object[] {
                    MultiLanguage.Instance.GetText("MONITOR_NAME_DISPLAY_FORMAT_ITEM1"),
                    MultiLanguage.Instance.GetText("MONITOR_NAME_DISPLAY_FORMAT_ITEM2")});
                this.cmbDisplayFormat.SelectedIndex = 0;
                this.lastDisplayFormatIndex = this.cmbDisplayFormat.SelectedIndex;
            }

            if (isON)
            {
                // reset to string display on connect
                this.cmbDisplayFormat.SelectedIndexChanged -= CmbDisplayFormat_SelectedIndexChanged;
                // The handler runs for this reset, so rows kept from hex display show their names
                // as text again and the register button and name columns get back their states.
                // The designer never wires it, so the combo has no handler until the first
                // connect. Removing before adding keeps exactly one subscription.
                this.cmbDisplayFormat.SelectedIndexChanged += CmbDisplayFormat_SelectedIndexChanged;
                this.cmbDisplayFormat.SelectedIndex = 0;
                this.lastDisplayFormatIndex = this.cmbDisplayFormat.SelectedIndex;
            }

            // The combo is enabled only when the firmware is above FirmwareVersion150, checked
            // again on every mode change.
            cmbDisplayFormat.Enabled = Global.IsFirmwareVersionAbove(this.firmwareVersion, CommonConstants.FirmwareVersion150);
        }

        /// <summary>
        /// set regisiter button
        /// </summary>
        private void SetRegisiterStatus(bool enabled)
        {
            // Hex display always forces the button off, but the requested state is still saved so
            // text display can restore it.
            if (this.IsNumericDisplay())
            {
                this.btnRegisiter.Enabled = false;
            }
            else
            {
                this.btnRegisiter.Enabled = enabled;
            }

            this.isRegisterEnabled = enabled;
        }

        #endregion Logic Function
    }
}
