/*
 * Runs the configurator's main window: it reads the INI settings into globals when built, copies
 * the project held by DialogHelper.Instance.ProjectDC into the form's controls, and copies the
 * controls back into that project before any compare, save, download or monitor. A five-row
 * connection grid is kept consistent by hand, so that a mode chosen on row 0 rewrites rows 1 and
 * 2, and colours, read-only flags, port numbers and the Parameter column follow each mode change.
 * Tags are edited through a BindingSource over the project's tag list and can be exported to and
 * imported from delimited text files that start with a FileVersion line. Open, save, new and close
 * compare the project with projectBackup, a snapshot taken after each load or save, to decide
 * whether to ask about unsaved changes. The constructor must run first, then SetGUIFromDC; isInit
 * and isUpdateSubitem are flags that other handlers read while controls are being filled
 * programmatically.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar.Controls;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.Configuration;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.Serialization;
using RFID.Dialog;
using Microsoft.VisualBasic.FileIO;
using MultiLanguage = CommonLibrary.MultiLanguage;

namespace RFID
{
    /// <summary>
    /// Holds no controls of its own: every method reads or writes controls of the MainForm passed
    /// to the constructor, and reads or writes project data through the DialogHelper singleton, so
    /// both must exist before any member is called.
    /// </summary>
    public class MainManager
    {
        #region Field
        /// <summary>
        /// The window whose controls every method reads and writes; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private MainForm mainform;

        /// <summary>
        /// True only while SetGUIFromDC copies project values into controls; SetIPMaskCondition
        /// tests it so that a checkbox being set from loaded data does not show the MESSAGE_68
        /// warning meant for the user.
        /// </summary>
        private bool isInit;

        /// <summary>
        /// Sits between the tag grid and sortableBindingList; because tags are added, removed and
        /// moved directly in TagInfoDCList, RefreshTagList calls ResetBindings on it so the grid
        /// reads the list again.
        /// </summary>
        private BindingSource tagListBindingSource = new BindingSource();

        /// <summary>
        /// Replaced by SetTagListFromDC with a new list built from the current project's
        /// TagInfoDCList each time controls are refilled, so after open or new the grid shows the
        /// new project's tags.
        /// </summary>
        private SortableBindingList<TagInfoDC> sortableBindingList = new SortableBindingList<TagInfoDC>();

        /// <summary>
        /// Snapshot of the project made by the ProjectDC copy constructor after a successful open
        /// or save, and reset to an empty project by CloseProject; IsProjectModified compares the
        /// live project with it to decide whether to ask about unsaved changes.
        /// </summary>
        private ProjectDC projectBackup = new ProjectDC();

        /// <summary>
        /// 如果验证未通过，tag的状态，tag中是否有错误的数据
        /// </summary>
        private Tuple<bool, bool> ValidateResult = Tuple.Create(false, false);

        /// <summary>
        /// 编码信息
        /// </summary>
        private Tuple<bool, string> EncodingText = Tuple.Create(false, string.Empty);

        /// <summary>
        /// Communication modes whose access control is read only
        /// </summary>
        private List<string> ReadOnlyCommunicationMode = new List<string>();

        /// <summary>
        /// 初始化界面数据时，是否需要更新下级的数据如:Communication Mode 和 Parameter   是否需要相应得改变
        /// </summary>
        private bool isUpdateSubitem = true;
        #endregion Field

        /// <summary>
        /// Constructor
        /// </summary>
        internal MainManager(MainForm form)
        {
            // Stored before anything else because every later method, including those SetGUIFromDC
            // calls, reaches controls through this field.
            mainform = form;
            // The INI must be loaded before InitialProfileData, which takes every global setting,
            // reader address and dialog entry from ConfigurationData.Default.
            ConfigurationData.Default.LoadKWRCINI();
            // initialize data
            InitialProfileData();

            // Failures while loading language text or restoring window size and position are
            // logged and swallowed, so construction still finishes.
            try
            {
                // initialize多语言
                MultiLanguage.MultiLanguage.Instance.InitializeLanguageXml();
                // Looks up the "MainForm" entry of the Dialog section that InitialProfileData
                // stored in DialogInfoList; when the key is absent an empty string is passed
                // instead.
                GlobalFunction.SetSizePosition(form, DialogHelper.Instance.MainSettingDC.DialogInfoList.ContainsKey("MainForm") ? DialogHelper.Instance.MainSettingDC.DialogInfoList["MainForm"] : string.Empty, true);
            }
            catch (Exception ex)
            {
                // Only the message and stack trace are kept in the error log; no message box is
                // shown at this point.
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// set control value from profile
        /// </summary>
        internal void SetGUIFromDC(bool isSetLanguage = false)
        {
            // Set for the whole copy so handlers that fire while controls change (see
            // SetIPMaskCondition) can tell loaded values from user input; reset at the end of the
            // method.
            isInit = true;

            // Rebuilt here because the list holds localized text and is compared with the text
            // shown in the Communication Mode cells; the trailing empty string makes rows whose
            // mode is Invalid, which GetCommunicationMode shows as empty, count as read-only too.
            ReadOnlyCommunicationMode = new List<string>
            {
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_NOT_USE"),
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_ETHERNET_ADAPTER"),
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_CCLINK_BASIC_SLAVE"),
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_TRANSMISSION"),
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_UDP_TRANSMISSION"),
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_UNUSED_DEMO"),
                string.Empty
            };
            // Fills the reader fields and rebuilds the connection grid, whose colouring reads
            // ReadOnlyCommunicationMode, so that list has to be built first.
            SetRFIDReaderSettings();
            // Rebinds the tag grid to the current project's tag list and refreshes the total label
            // and buttons.
            SetTagListFromDC();

            // Only callers that ask for it refill the language combo, because FillLanguageCombo
            // clears and re-adds its items and sets the selected index.
            if (isSetLanguage)
            {
                FillLanguageCombo(GlobalVariable.SelectedLanguage);
            }

            // The title is recomputed here because ProjectPath may have changed since the last
            // refresh.
            RefreshTitle();

            isInit = false;
        }

        /// <summary>
        /// Refresh tag list datagridview
        /// </summary>
        internal void RefreshTagList()
        {
            // Passing false tells the BindingSource that only the items changed, not their
            // properties, so the grid reloads rows without rebuilding columns.
            tagListBindingSource.ResetBindings(false);
            // Label and button state below both read the grid's RowCount, so they follow the reset
            // rather than precede it.
            mainform.DgvTagList.Refresh();

            // set label total
            SetTotalLabel();

            // enable disable button
            EnableDisableButton();
        }

        /// <summary>
        /// 重新初始化soure datatable 的多语言
        /// </summary>
        /// <returns></returns>
        private DataTable ResetDataTable()
        {
            // Builds the data source of the master tag combo column: localized display text plus
            // the MasterTagItem value; the row order Register, Delete, None is the index order
            // GetMasterTag maps 0, 1 and 2 to, which MasterTagSelectedChanged relies on.
            DataTable dt = new DataTable("MasterTagTb") { Columns = { "MtDisplay", "MtValue" } };
            DataRow dr = dt.NewRow();
            dr["MtDisplay"] = MultiLanguage.MultiLanguage.Instance.GetText("TAGLIST_MASTER_TAG_REGISTER");
            dr["MtValue"] = MasterTagItem.Register;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MtDisplay"] = MultiLanguage.MultiLanguage.Instance.GetText("TAGLIST_MASTER_TAG_DELETE");
            dr["MtValue"] = MasterTagItem.Delete;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MtDisplay"] = MultiLanguage.MultiLanguage.Instance.GetText("TAGLIST_MASTER_TAG_NONE");
            dr["MtValue"] = MasterTagItem.None;
            dt.Rows.Add(dr);

            // A new table is built on every call so the display text follows the current language;
            // SwitchLanguage reassigns it after changing language.
            return dt;
        }

        /// <summary>
        /// SET Tag List By Profile
        /// </summary>
        private void SetTagListFromDC()
        {
            // Built from the current project's list each time, so an open, new or close that
            // replaced ProjectDC shows up in the grid.
            sortableBindingList = new SortableBindingList<TagInfoDC>(DialogHelper.Instance.ProjectDC.TagInfoDCList);

            tagListBindingSource.DataSource = sortableBindingList;
            this.mainform.DgvTagList.DataSource = tagListBindingSource;
            // The master tag column gets a freshly localized table, so its display text matches
            // the current language.
            mainform.ColMasterTag.DataSource = ResetDataTable();
            // Lets the BindingSource create new items on request.
            tagListBindingSource.AllowNew = true;


            // Refresh also recounts the total label and re-enables the Add, Remove, Import,
            // Export, Up and Down buttons for the new row count.
            RefreshTagList();

            //make the first row of the table focused
            if(DialogHelper.Instance.ProjectDC.TagInfoDCList.Count > 0)
            {
                // Selecting row 0 is done only when tags exist, since Rows[0] does not exist on an
                // empty grid.
                mainform.DgvTagList.CurrentCell = mainform.DgvTagList.Rows[0].Cells[0];
            }
        }

        /// <summary>
        /// 设置totalLabel
        /// </summary>
        private void SetTotalLabel()
        {
            // The localized TAGLIST_TOTAL text is a format string that receives the grid's
            // RowCount as its argument.
            mainform.LblTotal.Text = string.Format(MultiLanguage.MultiLanguage.Instance.GetText("TAGLIST_TOTAL"), mainform.DgvTagList.RowCount);
        }

        /// <summary>
        /// Fill language combobox
        /// </summary>
        private void FillLanguageCombo(Language language)
        {
            // Items are added in the order Japanese, English, Chinese, which is the index order
            // SwitchLanguage maps back; the INI file numbers languages differently (see
            // InitialProfileData and SetKWRCINI).
            int selectedIndex = 0;
            mainform.CmbLanguage.Items.Clear();
            mainform.CmbLanguage.Items.Add("Japanese");
            mainform.CmbLanguage.Items.Add("English");
            mainform.CmbLanguage.Items.Add("Chinese");

            // A Language value outside the three cases keeps selectedIndex at 0, so Japanese is
            // selected.
            switch (language)
            {
                case Language.Japanese:
                    selectedIndex = 0;
                    break;
                case Language.English:
                    selectedIndex = 1;
                    break;
                case Language.Chinese:
                    selectedIndex = 2;
                    break;
            }

            mainform.CmbLanguage.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Set setting from profile
        /// </summary>
        private void SetRFIDReaderSettings()
        {
            // Copies the reader fields of the project into the reader tab; the IP inputs receive
            // their Value, while PrepareSavingData reads their Text back.
            mainform.TxtRFIDName.Text = DialogHelper.Instance.ProjectDC.ReaderSettingDC.Name;
            mainform.IpAddressInput.Value = DialogHelper.Instance.ProjectDC.ReaderSettingDC.IpAddress;
            mainform.ChkSubNetMask.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.IsSubnetChecked;
            mainform.IpSubNetMask.Value = DialogHelper.Instance.ProjectDC.ReaderSettingDC.SubnetMask;
            mainform.ChkDefaultGateway.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.IsDefaultGatewayChecked;
            mainform.IpDefaultGateway.Value = DialogHelper.Instance.ProjectDC.ReaderSettingDC.DefaultGateway;

            // Set Connect Method Setting
            SetConnectionSettingsFromDC();

            // Set Password Setting
            SetPasswordSettingsFromDC();

            // Set SettingsIC_CODE_Type
            mainform.CbxICTagTypeA.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseICTypeA;
            // Each IC tag type box mirrors its own flag; ErrorCheckBeforeSave refuses a full
            // download when all three are unchecked.
            mainform.CbxICTagTypeF.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseICTypeF;
            // Same mapping for type V; the three flags are written back by PrepareSavingData from
            // these boxes.
            mainform.CbxICTagTypeV.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseICTypeV;

            // Set SetConfig Ineffective Time
            //disable the control according to the current setting
            SetLockModeFromDC(DialogHelper.Instance.ProjectDC.ReaderSettingDC.LockModeSetting);

            // Set RSSI
            mainform.SldRange.Value = 7 - DialogHelper.Instance.ProjectDC.ReaderSettingDC.ReadingDistance;
            // The range slider above is set as 7 minus ReadingDistance (distance 7 gives 0,
            // distance 1 gives 6) and PrepareSavingData reverses it the same way; the read time
            // slider gets the 1-based rank of ReadTime among the values of Enum.GetValues, which
            // sorts them numerically, so the lowest defined value gives 1 and an undefined value
            // gives -1 + 1 = 0.
            mainform.SldReadTime.Value = Array.IndexOf(Enum.GetValues(typeof(ReadTime)), (ReadTime)DialogHelper.Instance.ProjectDC.ReaderSettingDC.ReadTime) + 1;

            //IC_INDICATION_DEVICE_CONTROL
            mainform.ChkBuzzer.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseTriggerBuzzer;
            // Buzzer and LED boxes mirror their project flags one to one.
            mainform.ChkLED.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseLED;

            // Set TurnOffRunning
            mainform.ChkTurnOffRunning.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.TurnOffRunning;
        }

        /// <summary>
        /// set the setting for lock mode
        /// </summary>
        /// <param name="lockModeSetting"></param>
        private void SetLockModeFromDC(LockModeType lockModeSetting)
        {
            // The enum's numeric value is used directly as the combo index, and PrepareSavingData
            // casts SelectedIndex back, so index 0 is Holding, 1 is Time and 2 is Disable.
            RefreshLockModeCombox((byte)lockModeSetting);
            // The seconds input is enabled only for the Time mode, matching EnableDisableSecond,
            // which handles later changes of the combo.
            mainform.ItiReadTimeLock.Enabled = lockModeSetting == LockModeType.Time;
            // For any mode other than Time the input shows 180 instead of the stored
            // LockingSecond; since PrepareSavingData saves this input's value, a non-Time project
            // stores 180 the next time its data is prepared.
            mainform.ItiReadTimeLock.Value = mainform.ItiReadTimeLock.Enabled ? DialogHelper.Instance.ProjectDC.ReaderSettingDC.LockingSecond : 180;
        }

        /// <summary>
        /// Called when the lock mode combo changes; index 1 (Time) enables the seconds input, 0 and
        /// 2 disable it, and any other index such as -1 for no selection leaves it as it was.
        /// </summary>
        internal void EnableDisableSecond(int selectedIndex)
        {
            switch (selectedIndex)
            {
                case 0:
                case 2:
                    mainform.ItiReadTimeLock.Enabled = false;
                    break;
                case 1:
                    mainform.ItiReadTimeLock.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// SetPasswordSettings from Profile 
        /// </summary>
        private void SetPasswordSettingsFromDC()
        {
            // Each checkbox mirrors its Use flag; the text and confirmation boxes are filled only
            // when the flag is set and a stored password exists, otherwise this method leaves
            // their text untouched.
            mainform.CbxDownloadPassword.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseDownloadPassword;

            if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseDownloadPassword && (!string.IsNullOrEmpty(DialogHelper.Instance.ProjectDC.ReaderSettingDC.DownloadPassword)))
            {
                mainform.TxtDownloadPassword.Text = DialogHelper.Instance.ProjectDC.ReaderSettingDC.DownloadPassword;
                mainform.TxtDownloadPasswordConfirm.Text = DialogHelper.Instance.ProjectDC.ReaderSettingDC.DownloadPassword;
            }

            // Same rule for the upload password: both boxes get the stored value so the
            // confirmation check in PasswordConfirm passes for an unchanged password.
            mainform.CbxUploadPassword.Checked = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseUploadPassword;

            if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.UseUploadPassword && (!string.IsNullOrEmpty(DialogHelper.Instance.ProjectDC.ReaderSettingDC.UploadPassword)))
            {
                mainform.TxtUploadPassword.Text = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UploadPassword;
                mainform.TxtUploadPasswordConfirm.Text = DialogHelper.Instance.ProjectDC.ReaderSettingDC.UploadPassword;
            }
        }

        /// <summary>
        /// Rebuilds the connection grid from ConnectionSettingDCList: grid row i always shows list
        /// entry i, which the rest of the class depends on when it refers to rows 0 to 4 by number.
        /// </summary>
        private void SetConnectionSettingsFromDC()
        {
            // Old rows are cleared so a reload does not append to the previous project's rows.
            if (mainform.DgvConnectSettings.RowCount > 0)
            {
                mainform.DgvConnectSettings.Rows.Clear();
            }

            // The loop adds one grid row per list entry, so the grid row count equals the list
            // length.
            List<ConnectionSettingDC> settings = DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList;
            for (int i = 0; i < settings.Count; i++)
            {
                mainform.DgvConnectSettings.Rows.Add();
                // The Number column shows a 1-based row number, so row index 0 shows "1".
                mainform.DgvConnectSettings[(int)ConnectionColumn.Number, i].Value = (i + 1).ToString();                
                // The row index is passed because some modes map to different ports by row, for
                // example ModbusTCPServerMaintenance gives Port503 on row 1 and Port504 elsewhere.
                mainform.DgvConnectSettings[(int)ConnectionColumn.PortNo, i].Value = GetPortNo(settings[i].CommunicationMode, i);
                // Access Control is only written for rows 0 to 2; rows 3 and up keep a null value,
                // which SetConnectionSettingsColor treats as not editable and never overwrites.
                if(i <= 2)
                {
                    mainform.DgvConnectSettings[(int)ConnectionColumn.AccessControl, i].Value = settings[i].AccessControl;
                }        
                // The mode cell shows localized text; Invalid and any unlisted value show as an
                // empty string.
                mainform.DgvConnectSettings[(int)ConnectionColumn.CommunicationMode, i].Value = GetCommunicationMode(settings[i].CommunicationMode);                
                // The address is shown only when access control is on; otherwise the cell is blank
                // even if the project stores an address.
                mainform.DgvConnectSettings[(int)ConnectionColumn.AccessIpAddress, i].Value = settings[i].AccessControl ? settings[i].AccessIPAddress : string.Empty;

                // cell color
                SetCommunicationModeColor(i, DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[i].CommunicationMode != CommunicationType.Invalid);

                // Called after the mode text is written, because with the default
                // checkCommunicationMode it reads that text back to decide whether Access Control
                // is editable; the line above has already greyed and emptied rows whose mode is
                // Invalid.
                SetConnectionSettingsColor(i);
            }
            // Resets every column width and re-derives whether the Parameter column is shown from
            // the modes of rows 0 and 2.
            ResetDGVConnectsettingsColumn();

            // Moves the current cell to the first cell of row 0 once all rows are rebuilt.
            this.mainform.DgvConnectSettings.CurrentCell = this.mainform.DgvConnectSettings.Rows[0].Cells[0];
        }

        /// <summary>
        /// Update connection setting data and relating item
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="selectedItem"></param>
        internal void UpdateConnectionSetting(int columnIndex, int rowIndex, string selectedItem)
        {
            // The chosen text is turned into a CommunicationType and back into display text, so
            // text that matches no known mode in the current language ends up as an empty cell.
            this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[columnIndex].Value = GetCommunicationTypeBySelectedItem(selectedItem);
        }

        /// <summary>
        /// get the mode switch item
        /// </summary>
        /// <param name="selectedItem"></param>
        /// <returns></returns>
        private string GetCommunicationTypeBySelectedItem(string selectedItem)
        {
            // Maps selected text to its enum value and then to the current language's text;
            // GetSelectedCommunicationType returns Invalid for unknown text, and Invalid displays
            // as empty.
            string mode = string.Empty;
            mode = GetCommunicationMode(GetSelectedCommunicationType(selectedItem));

            return mode;
        }

        /// <summary>
        /// 是否需要更新CommunicationType选择框的内容
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        internal bool IsRefreshCommunicationType(int rowIndex, int colIndex)
        {
            // Only rows 0, 2 and 4 have a selectable Communication Mode, the same rows
            // FillCombobox fills and EnableDisableCommunicationMode makes editable; any other cell
            // returns false.
            bool isRefresh = false;
            // modbus TCP
            if ((rowIndex == 0 || rowIndex == 2 || rowIndex == 4) && colIndex == (int)ConnectionColumn.CommunicationMode)
            {
                isRefresh = true;
            }
            return isRefresh;
        }

        /// <summary>
        /// set mode setting data for the port No parameter when mode 
        /// setting has been changed
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        internal void ConnectSettingsCellValueChanged(int columnIndex, int rowIndex)
        {
            // Copies a finished cell edit back into ConnectionSettingDCList; only the
            // Communication Mode, Access Control and Access IP Address columns are handled, other
            // columns are ignored.
            if (columnIndex == (int)ConnectionColumn.CommunicationMode)
            {
                // The cell text is parsed in the current language, so text from another language
                // would become Invalid; ChangeCommunicationMode then updates port, colours and
                // dependent rows from the stored value.
                DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].CommunicationMode = this.GetSelectedCommunicationType((string)this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.CommunicationMode].Value);
                this.ChangeCommunicationMode(rowIndex);
            }
            else if (columnIndex == (int)ConnectionColumn.AccessControl && mainform.DgvConnectSettings[columnIndex, rowIndex].Value != null)
            {
                // A read-only access control cell is forced back to false before the value is
                // copied, so a greyed row never stores AccessControl as true even if its checkbox
                // was toggled.
                if (mainform.DgvConnectSettings[(int)ConnectionColumn.AccessControl, rowIndex].ReadOnly)
                {
                    this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.AccessControl].Value = false;
                }

                // The cast is safe from null because the else-if condition above requires a
                // non-null value.
                DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].AccessControl = (bool)this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.AccessControl].Value;
                // Passing false skips the mode check and only recolours the address column and the
                // Parameter cell from the new checkbox state.
                this.SetConnectionSettingsColor(rowIndex, false);
            }
            else if (columnIndex == (int)ConnectionColumn.AccessIpAddress)
            {
                // A null address cell is stored as an empty string, so AccessIPAddress is never
                // null after an edit.
                DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].AccessIPAddress = this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.AccessIpAddress].Value == null ? string.Empty : (string)this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.AccessIpAddress].Value;
            }
        }

        /// <summary>
        /// change connect setting( AccessControl column color, AccessIP color)
        /// </summary>
        /// <param name="rowIndex"></param> No.
        /// <param name="checkCommunicationMode"></param> true: refresh when cellvalude changed,false:each cellvalude changed
        private void SetConnectionSettingsColor(int rowIndex, bool checkCommunicationMode = true)
        {
            // Access Control color
            DataGridViewCell accessControlCell = this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.AccessControl];
            // Rows 3 and up never receive an Access Control value, so a null cell counts as
            // unchecked and, below, as not editable.
            bool controlNull = accessControlCell.Value == null;
            bool isControl = !controlNull && (bool)accessControlCell.Value;

            // With checkCommunicationMode true, editability is recomputed from the mode text: for
            // example, row 0 showing the CC-Link text, which is in ReadOnlyCommunicationMode,
            // turns grey and unchecked, while row 0 showing the Modbus TCP text stays white and
            // editable.
            if (checkCommunicationMode)
            {
                // 比较communication mode “無効” , 
                bool isControlEnable = !controlNull && !this.ReadOnlyCommunicationMode.Contains(this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.CommunicationMode].Value.ToString());
                // The colour and the read-only flag are set together so a grey cell is never
                // editable.
                accessControlCell.Style.BackColor = isControlEnable ? System.Drawing.SystemColors.Window : System.Drawing.Color.Gray;
                accessControlCell.ReadOnly = !isControlEnable;

                // A non-editable row is treated as unchecked, so the address column below is
                // greyed and cleared too.
                if (!isControlEnable)
                {
                    isControl = false;

                    // Only a non-null value is set to false; rows whose cell was never assigned
                    // stay null, which keeps them recognisable as never editable.
                    if (accessControlCell.Value != null)
                    {
                        // 更改数据
                        accessControlCell.Value = false;
                    }
                }
                // Access IP address column color
                SetAccessIpAddressColor(rowIndex, isControl);
            }
            else
            {
                // Without the mode check, the address column simply follows the current checkbox
                // state.
                SetAccessIpAddressColor(rowIndex, isControl);
            }

            // The Parameter cell is recoloured on both paths because its editability depends only
            // on the row's stored mode.
            SetParameterColor(rowIndex);
        }

        /// <summary>
        /// Parameter column back color
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SetParameterColor(int rowIndex)
        {
            // Recomputes whether one row's Parameter cell is usable from the stored mode; the
            // starting colour is always replaced by one of the branches below.
            DataGridViewCell paramCell = this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.Parameter];
            Color color = paramCell.Style.BackColor;
            // Row 0 is white only for the three modes that open a parameter dialog in
            // ShowCommunicationMode: CCLinkSlave, TCPEventTransmission and UDPEventTransmission.
            if (rowIndex == 0)
            {
                if ((DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].CommunicationMode == CommunicationType.CCLinkSlave) ||
                    (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].CommunicationMode == CommunicationType.TCPEventTransmission) ||
                    (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].CommunicationMode == CommunicationType.UDPEventTransmission))
                {
                    color = System.Drawing.SystemColors.Window;
                }
                else
                {
                    color = System.Drawing.Color.Gray;
                }
            }
            else if (rowIndex == 2)
            {
                // Row 2 turns grey for NotUse and ModbusTCPServerMaintenance; any other stored
                // mode, including Invalid, leaves it white.
                if ((DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].CommunicationMode == CommunicationType.NotUse) ||
                    (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].CommunicationMode == CommunicationType.ModbusTCPServerMaintenance))
                {
                    color = System.Drawing.Color.Gray;
                }
                else
                {
                    color = System.Drawing.SystemColors.Window;
                }
            }
            else
            {
                // Every row other than 0 and 2 always has a grey Parameter cell.
                color = System.Drawing.Color.Gray;
            }

            paramCell.Style.BackColor = color;
            // Read-only is derived from the colour just chosen, so the two cannot disagree.
            paramCell.ReadOnly = color == System.Drawing.Color.Gray;
        }

        /// <summary>
        ///  Context4.Communication mode Column
        ///  a.	Change Font Color:Black
        ///  b.	Change Back Color:White
        ///  c.	Readonly:When setup modbusTCP on active,Communication Mode column becomes readonly
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="isCommunication"> 如果不是根据CommunicationMode情况改变CommunicationTypeColor,需要传递该参数  </param>
        private void SetCommunicationModeColor(int rowIndex, bool isCommunication)
        {
            // isCommunication false greys the mode cell, makes it read-only and blanks its text;
            // true makes it white, clears the cell's own read-only flag and shows the stored
            // mode's text.
            this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.CommunicationMode].Style.BackColor = isCommunication ? System.Drawing.SystemColors.Window : System.Drawing.Color.Gray;
            // This is the cell flag; the column flag is toggled separately by
            // EnableDisableCommunicationMode depending on the current cell.
            this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.CommunicationMode].ReadOnly = !isCommunication;
            // The text is always taken from the project list, so this method also refreshes the
            // displayed mode after the list entry was replaced.
            this.mainform.DgvConnectSettings[(int)ConnectionColumn.CommunicationMode, rowIndex].Value = isCommunication ? GetCommunicationMode(DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].CommunicationMode) : string.Empty;
        }

        /// <summary>
        /// 允通してはいけないアドレスのColor設定
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="isAccessControl"></param>
        private void SetAccessIpAddressColor(int rowIndex, bool isAccessControl)
        {
            // Access IP Column
            this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.AccessIpAddress].Style.BackColor = isAccessControl ? System.Drawing.SystemColors.Window : System.Drawing.Color.Gray;
            // Grey and read-only go together, as in SetParameterColor.
            this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.AccessIpAddress].ReadOnly = !isAccessControl;

            // When access control is off the shown address is cleared, so a disabled row never
            // displays an address.
            if (!isAccessControl)
            {
                this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.AccessIpAddress].Value = string.Empty;
            }
        }

        /// <summary>
        /// 单元格修改后处理 引发的事件用此函数统一处理
        /// </summary>
        /// <param name="rowIndex"></param>
        private void ChangeCommunicationMode(int rowIndex)
        {
            // Only rows 0, 2 and 4 can change mode; each branch refreshes that row's port number
            // and colours, and row 0 also rewrites rows 1 and 2 while isUpdateSubitem is true.
            if (rowIndex == 0)
            {
                // Parameter column visibility depends on the stored modes of rows 0 and 2, which
                // ConnectSettingsCellValueChanged has already updated, so it is recomputed before
                // the colours.
                SetDGVConnectsettingsParamater(rowIndex);
                
                // Port no
                ConnectionSettingDC rfidSetting = DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0];
                // The port follows the new mode: ModbusTCPServer gives Port502, while NotUse and
                // the two event transmissions give "-".
                this.mainform.DgvConnectSettings[(int)ConnectionColumn.PortNo, 0].Value = GetPortNo(rfidSetting.CommunicationMode, rowIndex);

                // Cell Color
                this.SetConnectionSettingsColor(rowIndex);

                // change the second row port settiongs according first row port type
                if (this.isUpdateSubitem && this.mainform.DgvConnectSettings.RowCount > rowIndex + 1)
                {
                    // firstrowport is 0502

                    if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[rowIndex].CommunicationMode != CommunicationType.ModbusTCPServer)
                    {
                        // When row 0 is not ModbusTCPServer the existing entries of rows 1 and 2
                        // are kept and handed to SetCommunication, which greys row 1 and may force
                        // row 2 to NotUse.
                        rfidSetting = DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[1];
                        this.SetCommunication(rfidSetting, rowIndex, true);
                        rfidSetting = DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2];
                        this.SetCommunication(rfidSetting, rowIndex, false);
                    }
                    else
                    {
                        // When row 0 becomes ModbusTCPServer, rows 1 and 2 get new setting
                        // objects, maintenance and NotUse, so earlier values of those rows are not
                        // carried over.
                        ConnectionSettingDC setting = new ConnectionSettingDC();
                        setting.CommunicationMode = CommunicationType.ModbusTCPServerMaintenance;

                        // The new object replaces the list entry before SetCommunication reads the
                        // list, so the grid shows the new mode.
                        DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[1] = setting;
                        this.SetCommunication(setting, rowIndex, true);

                        setting = new ConnectionSettingDC();
                        setting.CommunicationMode = CommunicationType.NotUse;

                        // Row 2 is reset to NotUse in the list the same way before its cells are
                        // recoloured.
                        DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2] = setting;
                        this.SetCommunication(setting, rowIndex, false);
                    }
                }
            }
            else if  (rowIndex == 2)
            {
                SetDGVConnectsettingsParamater(rowIndex);
                // Row 2 refreshes Parameter visibility, its port and its colours, and then
                // rowIndex is reduced by 2 so the same colouring is applied to row 0 as well (2 -
                // 2 = 0).
                ConnectionSettingDC rfidSetting = DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2];
                this.mainform.DgvConnectSettings[(int)ConnectionColumn.PortNo, 2].Value = GetPortNo(rfidSetting.CommunicationMode, rowIndex);

                // Cell Color
                this.SetConnectionSettingsColor(rowIndex);

                // row 1 

                rowIndex -= 2;

                // Coloring column "Communication Mode, Access Control, Access IP Address" of 1st row 

                this.SetConnectionSettingsColor(rowIndex);
            }
            else if (rowIndex == 4)
            {
                // Row 4 only changes its port and colours; with MaintenanceServer, GetPortNo gives
                // Port2102 because only row 3 gets Port2101.
                this.mainform.DgvConnectSettings[(int)ConnectionColumn.PortNo, 4].Value = GetPortNo(DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[4].CommunicationMode, rowIndex); 
                // Cell Color
                this.SetConnectionSettingsColor(rowIndex);
            }
            else
            {
                // Cell Color
                this.SetConnectionSettingsColor(rowIndex);
            }
        }

        /// <summary>
        /// 2nd, 3rd  ConnectionSetting setting
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="rowIndex"></param>
        /// <param name="isPort503"> is port 503 row</param>
        private void SetCommunication(ConnectionSettingDC setting, int rowIndex, bool isPort503)
        {
            // Applies row 0's mode to the row-1 entry (isPort503 true) or the row-2 entry (false);
            // callers pass row 0, so rowIndex becomes 1 or 2, while the Port No and mode cells in
            // the first and last branches are addressed through the RowIndex value rowType; every
            // path ends by recolouring row rowIndex.
            RowIndex rowType = isPort503 ? RowIndex.RowNo2 : RowIndex.RowNo3;
            rowIndex = isPort503 ? rowIndex + 1 : rowIndex + 2;

            // With row 0 on ModbusTCPServer, the port and a white, editable mode cell are shown
            // from the setting passed in, which ChangeCommunicationMode has just placed in the
            // list.
            if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.ModbusTCPServer)
            {
                this.mainform.DgvConnectSettings[(int)ConnectionColumn.PortNo, (int)rowType].Value = this.GetPortNo(setting.CommunicationMode, (int)rowType);

                // Settings for all the cells of "Communication Mode" column
                this.SetCommunicationModeColor((int)rowType, true);
            }
            else if (!isPort503)
            {
                // 同时 active TCP
                if ((DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.TCPEventTransmission ||
                     DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.UDPEventTransmission) &&
                     (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.TCPEventTransmission ||
                     DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.UDPEventTransmission))
                {
                    // Only one event transmission row is allowed: when row 0 and row 2 both use
                    // TCP or UDP transmission, row 2 is set to NotUse and its Parameter cell
                    // greyed; for example switching row 0 to UDP while row 2 is TCP leaves row 2
                    // as NotUse.
                    setting.CommunicationMode = CommunicationType.NotUse;

                    // Settings for all the cells of "Communication Mode" column
                    this.SetCommunicationModeColor(rowIndex, true);

                    // Not use TCP port cannot set paramater
                    var cell = this.mainform.DgvConnectSettings.Rows[rowIndex].Cells[(int)ConnectionColumn.Parameter];
                    // Set directly here because NotUse on row 2 has no parameter dialog; the final
                    // SetConnectionSettingsColor call recomputes the same grey state from the
                    // stored mode.
                    cell.Style.BackColor = Color.Gray;
                    cell.ReadOnly = true;
                }
            }
            else if (isPort503)
            {
                // For the row-1 entry with row 0 not on ModbusTCPServer, the mode becomes Invalid,
                // so the port cell becomes empty and the mode cell grey, read-only and blank.
                setting.CommunicationMode = CommunicationType.Invalid;
                this.mainform.DgvConnectSettings[(int)ConnectionColumn.PortNo, (int)rowType].Value = this.GetPortNo(setting.CommunicationMode, (int)rowType);
                // Settings for all the cells of "Communication Mode" column
                this.SetCommunicationModeColor(rowIndex, false);
            }

            // Settings for all the cells of "Parameter" column
            this.SetConnectionSettingsColor(rowIndex);
        }

        /// <summary>
        /// Return port No string according to the communication type
        /// </summary>
        /// <param name="communicationType"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private string GetPortNo(CommunicationType communicationType, int rowIndex)
        {
            // Maps a mode to the text of the Port No column; the row index matters only for the
            // two maintenance types, and Invalid or an unlisted value gives an empty string.
            string result = string.Empty;

            switch (communicationType)
            {
                case CommunicationType.Invalid:
                    result = string.Empty;
                    break;
                case CommunicationType.NotUse:
                case CommunicationType.TCPEventTransmission:
                case CommunicationType.UDPEventTransmission:
                case CommunicationType.NotUseForDemo:
                    // Modes that use no fixed port show a dash rather than an empty cell.
                    result = "-";
                    break;
                case CommunicationType.ModbusTCPServer:
                    result = CommunicationConstants.Port502;
                    break;
                case CommunicationType.ModbusTCPServerMaintenance:
                    // Maintenance on row 1 uses Port503; on any other row, such as row 2, Port504.
                    result = rowIndex == 1 ? CommunicationConstants.Port503 : CommunicationConstants.Port504;
                    break;
                case CommunicationType.MaintenanceServer:
                    // The maintenance server on row 3 uses Port2101; on any other row, such as row
                    // 4, Port2102.
                    result = rowIndex == 3 ? CommunicationConstants.Port2101 : CommunicationConstants.Port2102;
                    break;
                case CommunicationType.EtherNetIP:
                    result = CommunicationConstants.PortEtherNetIp;
                    break;
                case CommunicationType.CCLinkSlave:
                    result = CommunicationConstants.PortCCLink;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Return communication type string
        /// </summary>
        /// <param name="communicationMode"></param>
        /// <returns></returns>
        private string GetCommunicationMode(CommunicationType communicationMode)
        {
            // Gives the localized display text of a mode; Invalid and unlisted values return an
            // empty string, which is in ReadOnlyCommunicationMode and so also greys Access
            // Control.
            string result = string.Empty;

            switch (communicationMode)
            {
                case CommunicationType.NotUse:                    
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_NOT_USE");
                    break;
                case CommunicationType.ModbusTCPServer:              
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_MODBUS_TCP");                    
                    break;
                case CommunicationType.ModbusTCPServerMaintenance:                    
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_MODBUS_TCP_MAINTENANCE");
                    break;
                case CommunicationType.MaintenanceServer:
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_MAINTENANCE_SERVER");
                    break;
                case CommunicationType.EtherNetIP:
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_ETHERNET_ADAPTER");
                    break;
                case CommunicationType.CCLinkSlave:
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_CCLINK_BASIC_SLAVE");
                    break;
                case CommunicationType.TCPEventTransmission:
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_TRANSMISSION");
                    break;
                case CommunicationType.UDPEventTransmission:
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_UDP_TRANSMISSION");
                    break;
                case CommunicationType.NotUseForDemo:
                    result = MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_UNUSED_DEMO");
                    break;
                default:
                    break;
            }

            // GetSelectedCommunicationType is the inverse mapping for every case listed here.
            return result;
        }

        /// <summary>
        /// Convert string message to enum type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        internal CommunicationType GetSelectedCommunicationType(string type)
        {
            // Compares the text exactly with each localized mode text of the current language;
            // empty text, text from another language or unknown text returns Invalid.
            CommunicationType result = CommunicationType.Invalid;
            if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_MODBUS_TCP")))
            {
                result = CommunicationType.ModbusTCPServer;
            }
            else if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_MODBUS_TCP_MAINTENANCE")))
            {
                result = CommunicationType.ModbusTCPServerMaintenance;
            }
            else if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_MAINTENANCE_SERVER")))
            {
                result = CommunicationType.MaintenanceServer;
            }
            else if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_ETHERNET_ADAPTER")))
            {
                result = CommunicationType.EtherNetIP;
            }
            else if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_CCLINK_BASIC_SLAVE")))
            {
                result = CommunicationType.CCLinkSlave;
            }
            else if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_NOT_USE")))
            {
                result = CommunicationType.NotUse;
            }
            else if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_UNUSED_DEMO")))
            {
                result = CommunicationType.NotUseForDemo;
            }
            else if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_UDP_TRANSMISSION")))
            {
                result = CommunicationType.UDPEventTransmission;
            }
            else if (string.Equals(type, MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_TRANSMISSION")))
            {
                result = CommunicationType.TCPEventTransmission;
            }

            // Because parsing depends on the current language, SwitchLanguage rewrites every mode
            // cell in the new language before any of them can be parsed again.
            return result;
        }

        /// <summary>
        /// initialize project ini data
        /// </summary>
        private void InitialProfileData()
        {
            // A missing Version entry defaults to "1.0.0"; this value selects the supported .kwrc
            // and CSV file versions elsewhere in this class.
            GlobalVariable.SoftwareVersion = ConfigurationData.Default.GetValue("Option", "Version", "1.0.0");
            // The timeout defaults to 3000 when absent, and the next two lines clamp it to
            // 3000..10000, so 500 becomes 3000 and 20000 becomes 10000.
            GlobalVariable.TimeOut = ConfigurationData.Default.GetValue("Option", "CommunicationTimeout", 3000u);
            GlobalVariable.TimeOut = GlobalVariable.TimeOut < 3000u ? 3000u : GlobalVariable.TimeOut;
            GlobalVariable.TimeOut = GlobalVariable.TimeOut > 10000u ? 10000u : GlobalVariable.TimeOut;
            GlobalVariable.SelectedAdapter = ConfigurationData.Default.GetValue("Option", "SelectedAdapter", string.Empty);
            // Defaults to 250 when the INI has no MaxTagListBatchCount entry.
            GlobalVariable.MaxTagListBatchCount = ConfigurationData.Default.GetValue("Option", "MaxTagListBatchCount", 250u);

            // The INI numbers languages 0 English, 1 Japanese, 2 Chinese, unlike the combo's
            // order; any other number leaves SelectedLanguage as it was, and SetKWRCINI writes the
            // same numbering back.
            switch (ConfigurationData.Default.GetValue("Option", "Language", 0u))
            {
                case 0:
                    GlobalVariable.SelectedLanguage = Language.English;
                    break;
                case 1:
                    GlobalVariable.SelectedLanguage = Language.Japanese;
                    break;
                case 2:
                    GlobalVariable.SelectedLanguage = Language.Chinese;
                    break;
            }

            // CompileMode is true when SubFileCreated is 0 or missing; SetKWRCINI writes 0 for
            // true and 1 for false.
            GlobalVariable.CompileMode = ConfigurationData.Default.GetValue("Debug", "SubFileCreated", 0u) == 0u;

            // Each single-reader entry is an "ip,port" string; Ini2ReaderInfo turns an invalid or
            // empty one into a reader with no address and Port2101.
            DialogHelper.Instance.MainSettingDC.DownloadReaderInfo = Ini2ReaderInfo(ConfigurationData.Default.GetValue("Download", "IPAddress", string.Empty));
            DialogHelper.Instance.MainSettingDC.UploadReaderInfo = Ini2ReaderInfo(ConfigurationData.Default.GetValue("Upload", "IPAddress", string.Empty));
            DialogHelper.Instance.MainSettingDC.ResetReaderInfo = Ini2ReaderInfo(ConfigurationData.Default.GetValue("Reset", "IPAddress", string.Empty));
            DialogHelper.Instance.MainSettingDC.MonitorReaderInfo = Ini2ReaderInfo(ConfigurationData.Default.GetValue("RFIDMonitor", "IPAddress", string.Empty));
            // RFIDList entries are "name,ip,port" strings; invalid and duplicate-address entries
            // are dropped by Ini2ReaderList.
            DialogHelper.Instance.MainSettingDC.RFIDReaderList = Ini2ReaderList(ConfigurationData.Default.GetSection("RFIDList"));
            // The TagListDownload section is parsed the same way and then converted by
            // DialogHelper, with false as its second argument.
            DialogHelper.Instance.MainSettingDC.TagDownloadList = DialogHelper.Instance.ReaderInfo2TagDownloadReaderInfo(Ini2ReaderList(ConfigurationData.Default.GetSection("TagListDownload")), false);
            // The Dialog section is kept as a raw dictionary; the constructor reads its "MainForm"
            // entry and SetKWRCINI writes the whole dictionary back.
            DialogHelper.Instance.MainSettingDC.DialogInfoList = ConfigurationData.Default.GetSection("Dialog");

            // Only a file name is stored in the INI; SetKWRCINI writes back just Path.GetFileName
            // of the log file.
            ExceptionManager.Instance.LogFileName = ConfigurationData.Default.GetValue("Error", "FileName", string.Empty);
            ExceptionManager.Instance.MaxLogFileSize = ConfigurationData.Default.GetValue("Error", "MaxSize", 1024u);

            // Called after LogFileName and MaxLogFileSize are set.
            ExceptionManager.Instance.ReadValuesFromIniFile();
        }

        /// <summary>
        /// 将项目文件中的IP Port No string 转换成ReaderinfoDC
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private ReaderInfoDC Ini2ReaderInfo(string value)
        {

            ReaderInfoDC result;

            string[] iniParaments = value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            IPAddress ip;

            if (iniParaments.Length == 2 && CommunicationConstants.TCPPort.Contains(iniParaments[1]))
            {
                // The four-part test is needed because IPAddress.TryParse also accepts shorter
                // forms such as "10.5"; only full dotted quads pass.
                if (iniParaments[0].Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries).Length == 4 && IPAddress.TryParse(iniParaments[0], out ip))
                {
                    result = new ReaderInfoDC(string.Empty, ip.ToString(), iniParaments[1], string.Empty);
                }
                else
                {
                    result = new ReaderInfoDC(string.Empty, string.Empty, CommunicationConstants.Port2101, string.Empty);
                }
            }
            else
            {
                result = new ReaderInfoDC(string.Empty, string.Empty, CommunicationConstants.Port2101, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// convert ini profile rfid list to domain model list 
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        private List<ReaderInfoDC> Ini2ReaderList(Dictionary<string, string> profile)
        {
            // Parses each value as "name,ip,port"; the keys are ignored and entries are taken in
            // the dictionary's enumeration order.
            List<ReaderInfoDC> rfidList = new List<ReaderInfoDC>();

            foreach (KeyValuePair<string, string> item in profile)
            {
                // convert
                System.Net.IPAddress ip;
                string[] values = item.Value.Split(new string[] { "," }, StringSplitOptions.None);

                // An entry is kept only when address and port are non-empty, the port is in
                // TCPPort, the address is a parseable four-part IPv4 address, and no earlier kept
                // entry has the same address, so the first of several duplicates wins.
                if (values.Length == 3 && !string.IsNullOrEmpty(values[1]) && !string.IsNullOrEmpty(values[2])
                    && CommunicationConstants.TCPPort.Contains(values[2])
                    && values[1].Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries).Length == 4
                    && System.Net.IPAddress.TryParse(values[1], out ip)
                    && rfidList.Where(reader => string.Equals(reader.IpAddress, ip.ToString())).FirstOrDefault() == null)
                {
                    // Trailing spaces are trimmed and the name is cut to its first 16 characters.
                    string name = values[0].TrimEnd();
                    if (name.Length > 16)
                    {
                        name = name.Substring(0, 16);
                    }
                    rfidList.Add(new ReaderInfoDC(name, ip.ToString(), values[2], string.Empty));
                }
            }

            return rfidList;
        }

        /// <summary>
        /// convert ip address and port no to string
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        private string ReaderInfo2Ini(ReaderInfoDC dc)
        {
            // Inverse of Ini2ReaderInfo: returns "ip,port" only when both are set and the port is
            // in TCPPort, otherwise an empty string, which reads back as the Port2101 fallback.
            string result = string.Empty;
            if (!string.IsNullOrEmpty(dc.IpAddress) && !string.IsNullOrEmpty(dc.PortNo) && CommunicationConstants.TCPPort.Contains(dc.PortNo))
            {
                result = dc.IpAddress + "," + dc.PortNo;
            }

            return result;
        }

        /// <summary>
        /// convert readerinfolist or tagdownloadreaderinfolist to ini string list
        /// </summary>
        /// <param name="parament"></param>
        /// <returns></returns>
        private Dictionary<string, string> ReaderList2Ini(object parament)
        {
            // Accepts either list type; because generic lists are invariant, a
            // List<TagDownloadReaderInfoDC> fails the first test and reaches the second branch,
            // and any other object yields an empty section.
            Dictionary<string, string> section = new Dictionary<string, string>();
            List<ReaderInfoDC> rfidList = new List<ReaderInfoDC>();
            List<TagDownloadReaderInfoDC> tagDownloadList = new List<TagDownloadReaderInfoDC>();

            if (parament is List<ReaderInfoDC>)
            {
                rfidList = (List<ReaderInfoDC>)parament;
                // Keys are numbered from 1, so the first reader is written as NameIPAddressList1.
                for (int i = 1; i < rfidList.Count + 1; i++)
                {
                    this.AddNameIpAddressList(section, rfidList[i - 1], i);
                }
            }
            else if (parament is List<TagDownloadReaderInfoDC>)
            {
                tagDownloadList = (List<TagDownloadReaderInfoDC>)parament;
                for (int i = 1; i < tagDownloadList.Count + 1; i++)
                {
                    // Each TagDownloadReaderInfoDC is passed where a ReaderInfoDC is expected, so
                    // only the name, address and port of the base type are written.
                    this.AddNameIpAddressList(section, tagDownloadList[i - 1], i);
                }
            }

            return section;
        }

        private void AddNameIpAddressList(Dictionary<string, string> section, ReaderInfoDC dc, int index)
        {
            // The index makes every key unique, so Dictionary.Add cannot meet a duplicate key
            // here.
            string key = "NameIPAddressList" + index.ToString();
            // The value uses the same "name,ip,port" order that Ini2ReaderList expects when the
            // file is read again.
            string value = dc.RFIDName + ","
                + dc.IpAddress + ","
                + dc.PortNo;

            section.Add(key, value);
        }

        internal void SaveIniFile()
        {
            // The in-memory INI is filled from the globals first, then written to disk.
            SetKWRCINI();

            ConfigurationData.Default.SaveKWRCINI();
        }

        /// <summary>
        ///  write  all other profile  setting before closing program
        /// </summary>
        private void SetKWRCINI()
        {
            // Every value read by InitialProfileData is written back under the same section and
            // key.
            ConfigurationData.Default.SetValue("Option", "Version", GlobalVariable.SoftwareVersion);
            // The timeout was clamped to 3000..10000 when read, so the stored value is always
            // within that range.
            ConfigurationData.Default.SetValue("Option", "CommunicationTimeout", GlobalVariable.TimeOut.ToString());
            ConfigurationData.Default.SetValue("Option", "SelectedAdapter", GlobalVariable.SelectedAdapter);
            // Starts at 0 (English) and the switch maps the current language to the INI numbering
            // used when the file is read.
            uint language = 0;

            switch (GlobalVariable.SelectedLanguage)
            {
                case Language.English:
                    language = 0;
                    break;
                case Language.Japanese:
                    language = 1;
                    break;
                case Language.Chinese:
                    language = 2;
                    break;
            }

            ConfigurationData.Default.SetValue("Option", "Language", language.ToString());
            // Written inversely to the read in InitialProfileData: true becomes "0".
            ConfigurationData.Default.SetValue("Debug", "SubFileCreated", (GlobalVariable.CompileMode ? 0 : 1).ToString());

            // An unset or invalid reader produces an empty value, which InitialProfileData turns
            // into the Port2101 fallback next time.
            ConfigurationData.Default.SetValue("Download", "IPAddress", ReaderInfo2Ini(DialogHelper.Instance.MainSettingDC.DownloadReaderInfo));
            ConfigurationData.Default.SetValue("Upload", "IPAddress", ReaderInfo2Ini(DialogHelper.Instance.MainSettingDC.UploadReaderInfo));
            ConfigurationData.Default.SetValue("Reset", "IPAddress", ReaderInfo2Ini(DialogHelper.Instance.MainSettingDC.ResetReaderInfo));
            ConfigurationData.Default.SetValue("RFIDMonitor", "IPAddress", ReaderInfo2Ini(DialogHelper.Instance.MainSettingDC.MonitorReaderInfo));
            ConfigurationData.Default.SetSection("RFIDList", ReaderList2Ini(DialogHelper.Instance.MainSettingDC.RFIDReaderList));
            ConfigurationData.Default.SetSection("TagListDownload", ReaderList2Ini(DialogHelper.Instance.MainSettingDC.TagDownloadList));
            ConfigurationData.Default.SetSection("Dialog", DialogHelper.Instance.MainSettingDC.DialogInfoList);

            // Only the file name part of the log path is stored.
            ConfigurationData.Default.SetValue("Error", "FileName", Path.GetFileName(ExceptionManager.Instance.LogFileName));
            ConfigurationData.Default.SetValue("Error", "MaxSize", ExceptionManager.Instance.MaxLogFileSize.ToString());
        }

        /// <summary>
        /// after Passing error check, save project
        /// </summary>
        internal bool SaveProject(bool isSaveAs)
        {
            // Returns true only when the project was written; every cancel, failed check or
            // serialization error returns false with the project still counted as modified.
            bool result = false;
            string targetFile = string.Empty;

            // With isSave the check validates passwords and then runs PrepareSavingData, so the
            // file receives the values currently shown in the controls.
            if (this.ErrorCheckBeforeSave(false ,false, true))
            {
                // A file dialog is needed for an untitled project, for Save As, and for a
                // read-only project, which may not overwrite its own file.
                if (string.IsNullOrEmpty(GlobalVariable.ProjectPath) || isSaveAs || DialogHelper.Instance.ProjectDC.IsReadOnly)
                {
                    using SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "TELRINIA RFID Configurator (*.kwrc)|*.kwrc";
                    saveFileDialog.RestoreDirectory = true;
                    // The overwrite prompt is turned off for read-only projects, because
                    // OpenSaveFileDialog refuses their own path anyway.
                    saveFileDialog.OverwritePrompt = !DialogHelper.Instance.ProjectDC.IsReadOnly;
                    // Suggests the localized default project name for an untitled project,
                    // otherwise the current file name.
                    saveFileDialog.FileName = string.IsNullOrEmpty(GlobalVariable.ProjectPath) ? MultiLanguage.MultiLanguage.Instance.GetText("PROJECT_NAME") : Path.GetFileName(GlobalVariable.ProjectPath);

                    // Cancel, or no file name, ends the save without writing.
                    if (this.OpenSaveFileDialog(saveFileDialog, ref targetFile) == DialogResult.Cancel || string.IsNullOrEmpty(targetFile))
                    {
                        return result;
                    }

                    // The chosen target is handed to UpdateOpenProjectList along with the list
                    // loaded when a project was opened.
                    ConfigurationData.Default.UpdateOpenProjectList(DialogHelper.Instance.MainSettingDC.OpenProjectList, targetFile);
                }
                else
                {
                    targetFile = GlobalVariable.ProjectPath;
                }

                try
                {
                    // Written to targetFile; the existing catch below returns false so callers do
                    // not go on as if saved.
                    SerializationManager.Instance.SaveProject(targetFile, DialogHelper.Instance.ProjectDC, false);
                }
                catch (Exception)
                {
                    // Already logged by SaveProject. The project stays unsaved, so a close or a new
                    // project does not go on as if it were saved.
                    return result;
                }
                // Runs only after a successful write.
                SerializationManager.Instance.DeleteProjectFile(true, string.Empty);
                // A project saved under a writable path is no longer read-only, and the new path
                // becomes the project path shown in the title.
                DialogHelper.Instance.ProjectDC.IsReadOnly = false;
                GlobalVariable.ProjectPath = targetFile;
                RefreshTitle();

                // A new snapshot makes IsProjectModified return false until the next edit.
                projectBackup = new ProjectDC(DialogHelper.Instance.ProjectDC);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// refresh title
        /// </summary>
        private void RefreshTitle()
        {
            // Produces "file name - window name", or "default project name - window name" while
            // the project has no path.
            string name = MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM");
            if (string.IsNullOrEmpty(GlobalVariable.ProjectPath))
            {
                name = MultiLanguage.MultiLanguage.Instance.GetText("PROJECT_NAME") + " - " + name;
            }
            else
            {
                name = Path.GetFileName(GlobalVariable.ProjectPath) + " - " + name;
            }

            mainform.Text = name;
        }

        /// <summary>
        /// open toOpenFolder folder and get target  file
        /// </summary>
        /// <returns></returns>
        private DialogResult OpenSaveFileDialog(SaveFileDialog dialog, ref string targetFile)
        {
            // Shows the dialog again, recursively, until the user cancels or chooses a path other
            // than the read-only project's own path; each refusal shows MESSAGE_26 first.
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.Cancel)
            {
                return result;
            }

            // targetFile is set only after a non-cancel result, so on Cancel the caller keeps its
            // previous value.
            targetFile = dialog.FileName;
            if (DialogHelper.Instance.ProjectDC.IsReadOnly && string.Equals(GlobalVariable.ProjectPath, targetFile))
            {
                MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_26"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = this.OpenSaveFileDialog(dialog, ref targetFile);
            }

            return result;
        }

        /// <summary>
        /// check tool before open .kwrc
        /// </summary>
        /// <param name="fileName"></param>
        private bool ErrorCheckBeforeOpen(string fileName)
        {
            // Checks the file prepared by SerializationManager.PrepareDataOpen, which OpenProject
            // calls first; each check runs only if the earlier ones passed, and any failure shows
            // its own message and returns false.
            bool result = true;
            // The file's keyword bytes must equal the ASCII bytes of "RFID".
            if (!(SerializationManager.Instance.GetKeyWord()).SequenceEqual(Encoding.ASCII.GetBytes("RFID")))
            {
                MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_23"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }

            // A hash mismatch reported by SerializationManager rejects the file with MESSAGE_24.
            if (result && !SerializationManager.Instance.IsSameHashCode())
            {
                MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_24"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }

            if (result)
            {
                // The running version must appear in RelationKWRCSoftVersion, and the file version
                // must not exceed the value mapped to it: if the current version maps to 3, a file
                // of version 4 is rejected and 3 or lower accepted.
                if (!SerializationConstants.RelationKWRCSoftVersion.ContainsKey(GlobalVariable.SoftwareVersion) || SerializationManager.Instance.GetFileVersionNo() > SerializationConstants.RelationKWRCSoftVersion[GlobalVariable.SoftwareVersion])
                {
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_22"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }
            }

            // 密码验证功能
            byte[] hashPassword = SerializationManager.Instance.GetPassword();
            // A null password means the file has none and no prompt appears; otherwise anything
            // but OK in the confirmation dialog aborts the open.
            if (result && hashPassword != null)
            {
                using ConfirmPassword confirm = (ConfirmPassword)DialogHelper.Instance.ShowDialog(DialogType.ConfirmPassword, new object[] { hashPassword }, null);
                if (confirm.ConfirmResult != DialogResult.OK)
                {
                    result = false;
                }
            }

            if (result)
            {
                // 读取打开过的文件
                string path = GlobalFunction.GetWorkingFolder() + "OpenProjectList.txt";
                // The list of opened projects is read from OpenProjectList.txt in the working
                // folder and kept for SaveProject.
                DialogHelper.Instance.MainSettingDC.OpenProjectList = ConfigurationData.Default.GetOpenProjectList(path);

                // 验证此打开文件的最少回数,结果为"打开文件为只读"时更新OpenProjectList.txt
                if (!ConfigurationData.Default.ValidateAndUpdateOpenProjectTXT(DialogHelper.Instance.MainSettingDC.OpenProjectList, fileName, path))
                {
                    // When ValidateAndUpdateOpenProjectTXT returns false the user may still open
                    // the file read-only (Yes) or abort the open (No).
                    if (MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_25"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DialogHelper.Instance.ProjectDC.IsReadOnly = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }

            // 验证此打开.kwrc的Attribute是否为ReadOnly
            if (result)
            {
                // Attributes.ToString() lists every set flag, for example "ReadOnly, Archive", so
                // the text search detects the read-only attribute; such a project must later be
                // saved under another name.
                if (new FileInfo(fileName).Attributes.ToString().IndexOf("ReadOnly") != -1)
                {
                    DialogHelper.Instance.ProjectDC.IsReadOnly = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Initalize viraiable
        /// </summary>
        private void InitalizeGlobalViraiable()
        {
            // Resets the per-project globals; language, timeout, adapter and software version are
            // left as they are.
            GlobalVariable.IsMonitorWorking = false;
            GlobalVariable.ProjectPath = string.Empty;
            GlobalVariable.TemporaryWorkingFolder = string.Empty;
            GlobalVariable.CompressedRfrFile = string.Empty;
            GlobalVariable.CompressedTagFile = string.Empty;
            GlobalVariable.OrginRfrFile = string.Empty;
            GlobalVariable.OrginTagFile = string.Empty;
            GlobalVariable.OpenProjectPassword = string.Empty;
            GlobalVariable.IsReplied = false;
        }

        /// <summary>
        /// close the project, confirm save the change of project
        /// </summary>
        internal bool MainClose()
        {
            // Returns false to stop the close when the user cancels or a requested save fails;
            // otherwise the project is closed without rebuilding the controls.
            bool isSaveSucceed = true;

            // 内容已更改，保存项目吗?
            if (IsProjectModified())
            {
                // Yes saves first, No closes without saving, and Cancel or any other result keeps
                // the window open.
                DialogResult result = MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_17"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    isSaveSucceed = SaveProject(false);

                    if (!isSaveSucceed)
                    {
                        return isSaveSucceed;
                    }
                }
                else if (result != DialogResult.No)
                {
                    isSaveSucceed = false;
                    return isSaveSucceed;
                }
            }

            // Passing false deletes the temporary folder and resets the globals but keeps the
            // project data and the controls as they are.
            this.CloseProject(false);

            return isSaveSucceed;
        }

        /// <summary>
        /// clear tempporary file
        /// </summary>
        internal void CloseProject(bool isRefresh = true)
        {
            // The temporary working folder, when set and present, is deleted with all its
            // contents.
            if (!string.IsNullOrEmpty(GlobalVariable.TemporaryWorkingFolder))
            {
                DirectoryInfo folder = new DirectoryInfo(GlobalVariable.TemporaryWorkingFolder);
                if (Directory.Exists(folder.FullName))
                {
                    Directory.Delete(folder.FullName, true);
                }
            }

            // Globals are reset whether or not the controls are refreshed, so ProjectPath becomes
            // empty in both cases.
            InitalizeGlobalViraiable();

            // With refresh, the project and its snapshot are replaced by empty ones and the
            // controls refilled, so the new empty project starts out unmodified.
            if (isRefresh)
            {
                DialogHelper.Instance.ProjectDC = new ProjectDC();
                projectBackup = new ProjectDC();
                this.SetGUIFromDC();
            }
        }

        /// <summary>
        /// create new kwrc file
        /// </summary>
        /// <returns></returns>
        internal void NewProject(bool checkModified = true)
        {
            // checkModified false skips the unsaved-changes prompt; OpenProject uses that after a
            // failed open, when the project on screen is already gone.
            if (checkModified && IsProjectModified())
            {
                // 内容已更改，保存项目吗?
                DialogResult result = MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_17"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (!SaveProject(false))
                    {
                        return;
                    }
                }
                else if (result != DialogResult.No)
                {
                    return;
                }
            }

            // Closing with refresh replaces the project data; the controls and title are then
            // refilled from it.
            this.CloseProject();
            this.SetGUIFromDC();
            RefreshTitle();
        }

        /// <summary>
        /// 打开项目文件
        /// </summary>
        internal bool OpenProject(string filePath = "", bool resetProjectName = false, bool isUpload = false)
        {
            // The prompt text depends on isUpload; as elsewhere, Yes saves first, No continues,
            // and any other answer ends the open with false.
            if (IsProjectModified())
            {
                // 下载后将依照内存中的数据而选择其是否需要保存
                // 内容已更改，保存项目吗?
                DialogResult result = MessageBox.Show(isUpload ? MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_76") : MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_17"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (!SaveProject(false))
                    {
                        return false;
                    }
                }
                else if (result != DialogResult.No)
                {
                    return false;
                }
            }

            string targetFile = string.Empty;
            // With no path given a file dialog is shown; its result code is not checked, but a
            // cancelled dialog leaves FileName empty, which ends the open with false.
            if (string.IsNullOrEmpty(filePath))
            {
                // Open Dialog
                using OpenFileDialog dialog = new OpenFileDialog()
                {
                    Filter = "TELRINIA RFID Configurator (*.kwrc)|*.kwrc",
                    RestoreDirectory = true
                };

                dialog.ShowDialog();

                targetFile = dialog.FileName;
                if (string.IsNullOrEmpty(targetFile))
                {
                    return false;
                }
            }
            else
            {
                targetFile = filePath;
            }

            try
            {
                // 打开项目文件
                this.CloseProject();
                // A fresh project object is the one SerializationManager.OpenProject fills below.
                DialogHelper.Instance.ProjectDC = new ProjectDC();
                // Must run before ErrorCheckBeforeOpen, which queries the keyword, hash, version
                // and password that it prepares.
                SerializationManager.Instance.PrepareDataOpen(targetFile);

                // 错误检查
                if (!ErrorCheckBeforeOpen(targetFile))
                {
                    // A rejected file closes the project again, so the window shows an empty
                    // project.
                    this.CloseProject();
                    return false;
                }

                // The prepared data is read into the fresh project object.
                SerializationManager.Instance.OpenProject(DialogHelper.Instance.ProjectDC);
                // For an upload (resetProjectName true) the target path is passed along, and the
                // project then gets no path, so its title shows the default name and the next save
                // asks for a file.
                SerializationManager.Instance.DeleteProjectFile(true, resetProjectName ? targetFile : string.Empty);
                GlobalVariable.ProjectPath = resetProjectName ? string.Empty : targetFile;
                RefreshTitle();

                // The snapshot is taken after loading and before the controls are filled, so a
                // freshly opened project counts as unmodified.
                projectBackup = new ProjectDC(DialogHelper.Instance.ProjectDC);
                this.SetGUIFromDC();
            }
            catch (Exception ex)
            {
                // 项目开始出现问题。
                MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_18"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
                // Any exception while opening shows MESSAGE_18, is logged, and leaves a new empty
                // project without asking about saving.
                this.NewProject(false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check whether modifiedproject dc
        /// </summary>
        /// <returns></returns>
        private bool IsProjectModified()
        {
            // Controls are copied into the project first, so edits not yet written back still
            // count as modifications.
            PrepareSavingData();

            // The result is taken before ResetModified runs on the project.
            bool isChanged = DialogHelper.Instance.ProjectDC.IsValueChanged(projectBackup);

            DialogHelper.Instance.ProjectDC.ResetModified();

            return isChanged;
        }

        /// <summary>
        /// Add tag info and focus the new row
        /// </summary>
        internal void AddTagInfo()
        {
            // The new tag is appended to the project list; the grid sees it only after the binding
            // reset in RefreshTagList.
            DialogHelper.Instance.ProjectDC.TagInfoDCList.Add(new TagInfoDC());
            this.RefreshTagList();

            // The new tag is the last item, so its grid row is Count - 1.
            int rowIndex = DialogHelper.Instance.ProjectDC.TagInfoDCList.Count - 1;

            // focus last row of list
            mainform.DgvTagList.CurrentCell = mainform.DgvTagList[0, rowIndex];
            // Scrolls the grid so the new row is visible, not only selected.
            mainform.DgvTagList.FirstDisplayedCell = mainform.DgvTagList[0, rowIndex];
        }

        /// <summary>
        /// Remove tag info
        /// </summary>
        internal void RemoveTagInfo()
        {
            if (this.mainform.DgvTagList.CurrentRow != null)
            {
                // The current row is removed through the grid, then the label and buttons are
                // recomputed for the new row count.
                this.mainform.DgvTagList.Rows.Remove(this.mainform.DgvTagList.CurrentRow);
                this.RefreshTagList();
            }
        }

        /// <summary>
        /// Up taglist
        /// </summary>
        internal void UpTagList()
        {
            // 获取所选择行;
            int rowIndex = mainform.DgvTagList.CurrentRow.Index;

            // The Up button is enabled only when a current row with index above 0 exists (see
            // EnableDisableUpDown); the tag is removed and reinserted one place higher in the
            // project list.
            if (rowIndex > 0)
            {
                // 交换所选行的数据源上下
                int colIndex = mainform.DgvTagList.CurrentCell.ColumnIndex;

                var tagInfoDC = DialogHelper.Instance.ProjectDC.TagInfoDCList[rowIndex];
                DialogHelper.Instance.ProjectDC.TagInfoDCList.RemoveAt(rowIndex);
                DialogHelper.Instance.ProjectDC.TagInfoDCList.Insert(rowIndex - 1, tagInfoDC);

                // The current cell moves with the tag and keeps its column, so the same field
                // stays selected after the move.
                mainform.DgvTagList.CurrentCell = mainform.DgvTagList.Rows[rowIndex - 1].Cells[colIndex];

                // The binding reset makes the grid show the new order; the button states are
                // recomputed too.
                this.RefreshTagList();

                // Focus up button
                if (this.mainform.BtnUp.Enabled)
                {
                    // Focus returns to Up only if it is still enabled, which it is not once the
                    // tag reached row 0.
                    this.mainform.BtnUp.Focus();
                }
            }
        }

        /// <summary>
        /// Down taglist
        /// </summary>
        internal void DownTagList()
        {
            // get selected row
            int rowIndex = mainform.DgvTagList.CurrentRow.Index;

            // Moves the current tag one place lower in the project list; the last row cannot move
            // down.
            if (rowIndex < mainform.DgvTagList.RowCount - 1)
            {
                // exchange the selected row datasource
                int colIndex = mainform.DgvTagList.CurrentCell.ColumnIndex;

                var tagInfoDC = DialogHelper.Instance.ProjectDC.TagInfoDCList[rowIndex];
                DialogHelper.Instance.ProjectDC.TagInfoDCList.RemoveAt(rowIndex);
                DialogHelper.Instance.ProjectDC.TagInfoDCList.Insert(rowIndex + 1, tagInfoDC);

                // The current cell follows the tag to its new row, in the same column.
                mainform.DgvTagList.CurrentCell = mainform.DgvTagList.Rows[rowIndex + 1].Cells[colIndex];

                this.RefreshTagList();

                // Focus returns to Down only while it is still enabled, so after reaching the last
                // row it stays where it was.
                if (this.mainform.BtnDown.Enabled)
                {
                    this.mainform.BtnDown.Focus();
                }
            }
        }

        /// <summary>
        /// Enable disable button
        /// </summary>
        private void EnableDisableButton()
        {
            // While the monitor dialog is open the buttons are left untouched; otherwise Add and
            // Import are allowed only below 500 rows, the same cap ImportTagInfo stops at.
            if (!GlobalVariable.IsMonitorDialogOpend)
            {
                this.mainform.BtnAdd.Enabled = mainform.DgvTagList.RowCount < 500;
                this.mainform.BtnRemove.Enabled = mainform.DgvTagList.RowCount > 0;
                this.mainform.BtnImport.Enabled = mainform.DgvTagList.RowCount < 500;
                this.mainform.BtnExport.Enabled = mainform.DgvTagList.RowCount > 0;

                this.EnableDisableUpDown();
            }
        }

        /// <summary>
        /// Enable disable button
        /// </summary>
        internal void EnableDisableUpDown()
        {
            // Up needs a current row below the first, Down a current row above the last; an empty
            // grid or no current row disables both.
            this.mainform.BtnUp.Enabled = this.mainform.DgvTagList.RowCount > 0 && this.mainform.DgvTagList.CurrentRow != null && this.mainform.DgvTagList.CurrentRow.Index > 0;
            this.mainform.BtnDown.Enabled = this.mainform.DgvTagList.RowCount > 0 && this.mainform.DgvTagList.CurrentRow != null && this.mainform.DgvTagList.CurrentRow.Index < this.mainform.DgvTagList.RowCount - 1;
        }

        /// <summary>
        /// Set back color for some cells of tag list
        /// </summary>
        /// <param name="e"></param>
        internal void SetCellBackColor(DataGridViewCellPaintingEventArgs e)
        {
            // Columns after Enable are grey and read-only when the row's Enable cell is false; the
            // Protect column is also grey when the master tag is not None, so protection cannot be
            // changed for master tags.
            bool isEnable = true;
            if (e.ColumnIndex > (int)TagListColumn.Enable)
            {
                // The casts require the Enable cell to hold a bool and the MasterTag cell a
                // MasterTagItem.
                isEnable = (bool)mainform.DgvTagList.Rows[e.RowIndex].Cells[(int)TagListColumn.Enable].Value;
                if (e.ColumnIndex == (int)TagListColumn.IsProtected & isEnable)
                {
                    // Example: an enabled row with master tag Register paints its Protect cell
                    // grey and read-only, while the same row with None leaves it white.
                    isEnable = (MasterTagItem)mainform.DgvTagList.Rows[e.RowIndex].Cells[(int)TagListColumn.MasterTag].Value == MasterTagItem.None;
                }
            }

            e.CellStyle.BackColor = isEnable ? System.Drawing.SystemColors.Window : System.Drawing.Color.Gray;

            // Every tag cell is read-only while the monitor dialog is open, whatever its colour.
            mainform.DgvTagList.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = GlobalVariable.IsMonitorDialogOpend || !isEnable;
        }

        /// <summary>
        /// Index 2 of the combo is None; choosing Register or Delete sets IsProtected to true,
        /// choosing None keeps its current value, and nothing happens when the selection equals the
        /// cell's current value.
        /// </summary>
        internal void MasterTagSelectedChanged(int selectedIndex, int rowIndex)
        {
            bool isProtected = selectedIndex != 2;
            if((MasterTagItem)mainform.DgvTagList.Rows[rowIndex].Cells[(int)TagListColumn.MasterTag].Value != GetMasterTag(selectedIndex))
            {
                // The edit is committed before the tag is changed, and editing is reopened
                // afterwards so the combo stays open for the user.
                mainform.DgvTagList.EndEdit();
                DialogHelper.Instance.ProjectDC.TagInfoDCList[rowIndex].IsProtected = isProtected || DialogHelper.Instance.ProjectDC.TagInfoDCList[rowIndex].IsProtected;
                DialogHelper.Instance.ProjectDC.TagInfoDCList[rowIndex].MasterTag = GetMasterTag(selectedIndex);
                mainform.DgvTagList.BeginEdit(false);
            }
        }

        /// <summary>
        /// Get master tag item by selectedIndex
        /// </summary>
        /// <param name="selectedIndex"></param>
        /// <returns></returns>
        private MasterTagItem GetMasterTag(int selectedIndex)
        {
            // Index order matches the rows built by ResetDataTable; any index outside 0 to 2 gives
            // None.
            MasterTagItem result = MasterTagItem.None;
            switch (selectedIndex)
            {
                case 0:
                    result = MasterTagItem.Register;
                    break;
                case 1:
                    result = MasterTagItem.Delete;
                   break;
                case 2:
                    result = MasterTagItem.None;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Switch language of internet
        /// </summary>
        internal void SwitchLanguage()
        {
            // set public varible
            int selectedIndex = mainform.CmbLanguage.SelectedIndex;

            // Combo index 0 is Japanese, 1 English and 2 Chinese; with no selection (-1) the
            // language stays as it was.
            if (selectedIndex == 0)
            {
                GlobalVariable.SelectedLanguage = Language.Japanese;
            }
            else if (selectedIndex == 1)
            {
                GlobalVariable.SelectedLanguage = Language.English;
            }
            else if (selectedIndex == 2)
            {
                GlobalVariable.SelectedLanguage = Language.Chinese;
            }

            // Replaces the localized text of the form's controls and tooltips; the remaining steps
            // refresh text that this call does not cover.
            MultiLanguage.MultiLanguage.Instance.UpdateStrings(mainform, this.mainform.TtpMainForm);

            // change the tag list master tag dataSource

            this.mainform.ColMasterTag.DataSource = ResetDataTable();

            // change total label
            this.SetTotalLabel();

            // refresh Read(range) RSSI
            this.RefreshRSSI();

            // read time
            this.RefreshReadTime();

            // refresh title
            this.RefreshTitle();

            // refresh lock mode combo
            byte lockMode = 0;
            // SelectedIndex -1 turns into "-1", which byte.TryParse rejects, so lockMode stays 0
            // and the rebuilt combo selects its first item.
            byte.TryParse(mainform.CmbLockMode.SelectedIndex.ToString(), out lockMode);
            // The combo is rebuilt in the new language and given back its previous selection.
            this.RefreshLockModeCombox(lockMode);

            // Context4 3.Mode Column resource string changes
            ReadOnlyCommunicationMode = new List<string>
            {
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_NOT_USE"), // 无
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_ETHERNET_ADAPTER"), // Etherntヘネットアダプタ
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_CCLINK_BASIC_SLAVE"), // CC-Linkリモートデバイス局
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_TRANSMISSION"), // TCP透过
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_UDP_TRANSMISSION"), // UDP透过
                MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_UNUSED_DEMO"), // TCP无功能演示
                string.Empty
            };
            
            // Disabled while the mode cells are rewritten, so that a row-0 mode change handled
            // during the rewrite does not replace rows 1 and 2; it is set back to true at the end.
            this.isUpdateSubitem = false;
            // The list built just above holds the new language's texts, so each cell is rewritten
            // from the stored mode to match it.
            List<ConnectionSettingDC> settings = DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList;
            for (int i = 0; i < settings.Count; i++)
            {                
                // Writing from the stored enum, not translating the old text, keeps every cell
                // parseable by GetSelectedCommunicationType in the new language.
                mainform.DgvConnectSettings[(int)ConnectionColumn.CommunicationMode, i].Value = GetCommunicationMode(settings[i].CommunicationMode);
            }

            mainform.DgvTagList.Refresh();
            mainform.DgvConnectSettings.Refresh();
            this.isUpdateSubitem = true;
        }

        /// <summary>
        /// Opens the combo editor for mode cells of rows 0, 2 and 4; for the Parameter cell it
        /// opens the dialog for the row's mode, passing the first flag true for TCP and false for
        /// UDP, and the second true for row 0 and false for row 2.
        /// </summary>
        internal void ShowCommunicationMode(int columnIndex, int rowIndex)
        {
            //如果修改"Communication Mode"单元格，
            if (columnIndex == (int)ConnectionColumn.CommunicationMode && (rowIndex == 0 || rowIndex == 2 || rowIndex == 4))
            {
                //单元格编辑
                this.mainform.DgvConnectSettings.BeginEdit(false);
                return;
            }

            //如果修改"Parameter"单元格
            if (columnIndex == (int)ConnectionColumn.Parameter)
            {
                if (rowIndex == 0)
                {
                    // CCLink
                    if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.CCLinkSlave)
                    {
                        // On row 0 CC-Link opens the slave settings dialog, which is disposed as
                        // soon as it returns.
                        DialogHelper.Instance.ShowDialog(DialogType.SlaveSetting, null, null).Dispose();
                        return;
                    }

                    // TCP active
                    if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.TCPEventTransmission)
                    {
                        DialogHelper.Instance.ShowDialog(DialogType.EventTransmission, new object[] { true, true }, null).Dispose();
                        return;
                    }

                    // UDP active
                    if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.UDPEventTransmission)
                    {
                        DialogHelper.Instance.ShowDialog(DialogType.EventTransmission, new object[] { false, true }, null).Dispose();
                        return;
                    }
                }
                else if (rowIndex == 2)
                {
                    // TCP active
                    if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.TCPEventTransmission)
                    {
                        DialogHelper.Instance.ShowDialog(DialogType.EventTransmission, new object[] { true, false }, null).Dispose();
                        return;
                    }

                    // UDP active
                    if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.UDPEventTransmission)
                    {
                        DialogHelper.Instance.ShowDialog(DialogType.EventTransmission, new object[] { false, false }, null).Dispose();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// EnableDisable Communication Mode combo box
        /// </summary>
        internal void EnableDisableCommunicationMode()
        {
            // The column's read-only flag is switched as the current cell moves, so only the mode
            // cells of rows 0, 2 and 4 can be edited; with no current cell nothing changes.
            var cell = mainform.DgvConnectSettings.CurrentCell;
            if (cell != null)
            {
                if (cell.ColumnIndex == (int)ConnectionColumn.CommunicationMode && (0 == cell.RowIndex || 4 == cell.RowIndex || 2 == cell.RowIndex))
                {
                    // when Communication mode cell is editbale
                    mainform.ColCommunicationMode.ReadOnly = false;
                }
                else
                {
                    mainform.ColCommunicationMode.ReadOnly = true;
                }
            }            
        }

        /// <summary>
        /// Variable the cell content change of Communication mode Clomun
        /// </summary>
        internal void FillCombobox()
        {
            // Refills the mode column's item list for the current cell's row, so each editable row
            // offers its own choices; the current cell is used without a null check.
            var cell = mainform.DgvConnectSettings.CurrentCell;

            // only the editable rows of Communication mode column are filled
            if (cell.ColumnIndex == (int)ConnectionColumn.CommunicationMode && (0 == cell.RowIndex || 4 == cell.RowIndex || 2 == cell.RowIndex))
            {
                mainform.ColCommunicationMode.Items.Clear();

                switch (cell.RowIndex)
                {
                    case 0:
                        // Row 0 offers Modbus TCP, the Ethernet adapter, CC-Link, TCP and UDP
                        // transmission, and the demo mode, but not NotUse.
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_MODBUS_TCP"));
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_ETHERNET_ADAPTER"));
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_CCLINK_BASIC_SLAVE"));
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_TRANSMISSION"));
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_UDP_TRANSMISSION"));
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_UNUSED_DEMO"));
                        break;
                    case 2:
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_NOT_USE"));
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_MODBUS_TCP_MAINTENANCE"));
                        // Row 2 offers TCP and UDP transmission only while row 0 uses neither, so
                        // the two rows cannot both be set to event transmission from this list.
                        if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode != CommunicationType.TCPEventTransmission
                                && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode != CommunicationType.UDPEventTransmission)
                        {
                            mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_TCP_TRANSMISSION"));
                            mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_UDP_TRANSMISSION"));
                        }

                        break;
                    case 4:
                        // Row 4 offers only NotUse and the maintenance server.
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_NOT_USE"));
                        mainform.ColCommunicationMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_MAINTENANCE_SERVER"));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Set checkbox is checked or not, TextBox is readonly or not
        /// </summary>
        /// <param name="txtPassword"></param>
        /// <param name="isChecked"></param>
        internal void SetPasswordControlReadonly(TextBoxX txtPassword, bool isChecked)
        {
            // An unchecked password box becomes read-only, leaves the tab order and is emptied; a
            // checked one becomes editable and reachable by Tab.
            txtPassword.ReadOnly = !isChecked;
            txtPassword.TabStop = isChecked;

            if (!isChecked)
            {   // clear text box content when check box is not checked            
                txtPassword.Text = string.Empty;
            }
        }

        /// <summary>
        /// Export tag info
        /// </summary>
        internal void ExportTagInfo()
        {
            // Empty UID must be checked first
            foreach (DataGridViewRow dgvr in mainform.DgvTagList.Rows)
            {
                // One empty UID is enough to show MESSAGE_38 once; the export still continues, and
                // such rows are skipped when the data lines are written.
                if (dgvr.Cells[(int)TagListColumn.UID].Value == null || String.IsNullOrEmpty(dgvr.Cells[(int)TagListColumn.UID].Value.ToString()))
                {
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_38"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
            }

            string fileContent = string.Empty;
            string cellValue = string.Empty;

            using SaveFileDialog dialog = new SaveFileDialog();
            // The same localized filter as ImportTagInfo, so exported files can be imported again.
            dialog.Filter = MultiLanguage.MultiLanguage.Instance.GetText("IMPORT_FILTER");
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Create strings with TagInfoList of the project file
                    StringBuilder text = new StringBuilder();
                    string targetCSVFile = dialog.FileName;
                    // Delimiter and, below, text encoding are both chosen from the file extension.
                    string delimiter = GlobalFunction.GetDelimiter(Path.GetExtension(targetCSVFile));
                    // Setting a file version number
                    fileContent = "FileVersion=" + (CSVConstants.RelationFileVersionSoftVersion.ContainsKey(GlobalVariable.SoftwareVersion) ? CSVConstants.RelationFileVersionSoftVersion[GlobalVariable.SoftwareVersion] : string.Empty);
                    text.Append(fileContent + Environment.NewLine);

                    // Setting Tag Info Header Part
                    fileContent = GlobalFunction.GetStringWithCharacter("Enable/Disable", false) + delimiter;
                    fileContent += GlobalFunction.GetStringWithCharacter("UID", false) + delimiter;
                    fileContent += GlobalFunction.GetStringWithCharacter("Name 1", false) + delimiter;
                    fileContent += GlobalFunction.GetStringWithCharacter("Name 2", false) + delimiter;
                    fileContent += GlobalFunction.GetStringWithCharacter("Authority", false) + delimiter;
                    fileContent += GlobalFunction.GetStringWithCharacter("Factory Reset Authority", false) + delimiter;
                    fileContent += GlobalFunction.GetStringWithCharacter("Master Tag", false) + delimiter;
                    fileContent += GlobalFunction.GetStringWithCharacter("Protect", false);
                    // The header names eight columns; data lines are written in grid column order,
                    // so that order has to match the header and the import reads fields by these
                    // positions.
                    text.Append(fileContent + Environment.NewLine);

                    // Setting Tag Info Data Part               
                    foreach (DataGridViewRow dgvr in mainform.DgvTagList.Rows)
                    {
                        fileContent = string.Empty;
                        if (dgvr.Cells[(int)TagListColumn.UID].Value != null && !String.IsNullOrEmpty(dgvr.Cells[(int)TagListColumn.UID].Value.ToString()))
                        {
                            // Cells are written in grid column order, skipping the Authority
                            // button column.
                            foreach (DataGridViewCell cell in dgvr.Cells)
                            {
                                if (cell.ColumnIndex != (int)TagListColumn.AuthorityButton)// ignore Authority revise spec.13.2
                                {
                                    cellValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                                    if (cell.ColumnIndex == (int)TagListColumn.Field1 || cell.ColumnIndex == (int)TagListColumn.Field2)
                                    {
                                        // The two name fields go through GetStringWithCharacter
                                        // with true, all other plain cells with false.
                                        fileContent += GlobalFunction.GetStringWithCharacter(cellValue, true);
                                    }
                                    else if (cell.ColumnIndex == (int)TagListColumn.MasterTag)
                                    {// for each TagInfoDC.MasterTag to String;"ADD" "DELETE" or ""
                                        // The master tag is written as "ADD", "DELETE" or empty;
                                        // the cast requires the cell to hold a MasterTagItem.
                                        fileContent += ConvertMasterTagToCSV((MasterTagItem)cell.Value);
                                    }
                                    else
                                    {
                                        fileContent += GlobalFunction.GetStringWithCharacter(cellValue, false);
                                    }
                                    // A delimiter is written after each cell except the one in the
                                    // last column index.
                                    if (cell.ColumnIndex < dgvr.Cells.Count - 1)
                                    {
                                        fileContent += delimiter;
                                    }
                                }
                            }

                            text.Append(fileContent + Environment.NewLine);
                        }
                    }

                    // The whole text is written in one call, replacing any existing file.
                    File.WriteAllText(targetCSVFile, text.ToString(), GlobalFunction.GetEncoding(Path.GetExtension(targetCSVFile)));
                }
                catch (IOException)
                {
                    // MessageBoxes notifying the data cannot be saved
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_33"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                    // MessageBoxes notifying data pannel cannot be viewd
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_34"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private string ConvertMasterTagToCSV(MasterTagItem type)
        {
            // Register is written as "ADD", Delete as "DELETE" and None as an empty field;
            // ConvertStringToMasterTagItem maps them back.
            string result = string.Empty;
            switch (type)
            {
                case MasterTagItem.Delete:
                    result = GlobalFunction.GetStringWithCharacter("DELETE", false);
                    break;
                case MasterTagItem.Register:
                    result = GlobalFunction.GetStringWithCharacter("ADD", false);
                    break;
                case MasterTagItem.None:
                    result = GlobalFunction.GetStringWithCharacter(string.Empty, false);
                    break;
            }

            return result;

        }

        /// <summary>
        /// Import Tag info
        /// </summary>
        internal void ImportTagInfo()
        {
            try
            {
                using OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = false;
                dialog.Filter = MultiLanguage.MultiLanguage.Instance.GetText("IMPORT_FILTER");
                dialog.RestoreDirectory = true;

                // Counts existing rows so the import stops once the grid would reach 500 rows, the
                // same limit that disables Add and Import.
                int tagListRowCount = mainform.DgvTagList.RowCount;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string targetCSVFile = dialog.FileName;
                    string delimiter = GlobalFunction.GetDelimiter(Path.GetExtension(targetCSVFile));
                    bool hasMasterTagColumns = false;
                    // Rows that fail are collected by their CSV line number and, after a second
                    // pass, shown with their raw text in the ImportError dialog.
                    List<ImportErrorDC> importError = new List<ImportErrorDC>();
                    // <Row Index, Error Data Type>
                    Dictionary<int /*csvRow*/, string> errorList = new Dictionary<int, string>();

                    // The first pass validates each line and adds the valid tags to the project
                    // directly.
                    using (TextFieldParser parser = new TextFieldParser(targetCSVFile, GlobalFunction.GetEncoding(Path.GetExtension(targetCSVFile))))
                    {
                        parser.TextFieldType = FieldType.Delimited;//Set delimiter to be read
                        parser.SetDelimiters(new string[] { delimiter });
                        // Starts at -1 so the first line read is row 0, the version line, and row
                        // 1 the header.
                        int csvRow = -1;
                        string[] rowData;

                        double importVersionNumber = 0;
                        double supportedVersionNumber = 0;
                        bool isVersionSupported = true;
                        string importFileVersion = string.Empty;
                        while (!parser.EndOfData)
                        {
                            // Once 500 rows are reached the loop stops and the remaining lines are
                            // neither imported nor reported.
                            if (tagListRowCount >= 500)
                            {
                                break;//real csvRow fixed [<500], loop stop                              
                            }

                            csvRow++;
                            if (csvRow == 0)
                            {
                                // Outputs headder part, get csv file version and check whether csv file available
                                rowData = parser.ReadFields();
                                // Row 0 must start with "FileVersion="; its remainder is the
                                // version key, and a shorter first field throws, which the outer
                                // catch reports with MESSAGE_35.
                                importFileVersion = rowData[0].Substring("FileVersion=".Length);

                                // make sure csv file been writed as 1.0.0,1.0.1...
                                string supportedFileVersion = string.Empty;
                                // 5.1 the version of csvfile should less or equal than .kwrf version
                                if (CSVConstants.RelationFileVersionSoftVersion.ContainsKey(GlobalVariable.SoftwareVersion))
                                {
                                    supportedFileVersion = CSVConstants.RelationFileVersionSoftVersion[GlobalVariable.SoftwareVersion];
                                    // The imported version is parsed as a number, so a key like
                                    // "1.2" parses while a three-part key such as "1.0.1" fails
                                    // and is treated as unsupported.
                                    isVersionSupported = double.TryParse(importFileVersion, out importVersionNumber);
                                }
                                else
                                {
                                    isVersionSupported = false;
                                }

                                if (isVersionSupported)
                                {
                                    // The supported version from RelationFileVersionSoftVersion
                                    // must parse too; otherwise the file is rejected as
                                    // unsupported.
                                    isVersionSupported = double.TryParse(supportedFileVersion, out supportedVersionNumber);
                                }

                                if (isVersionSupported)
                                {
                                    // csv file should less or equles config file version
                                    isVersionSupported = importVersionNumber <= supportedVersionNumber;

                                    // A file newer than supported is rejected, for example version
                                    // 1.3 when 1.2 is supported; files whose version has 8 or more
                                    // columns in FileVersionToColumns also carry the master tag
                                    // and protect fields.
                                    hasMasterTagColumns = CSVConstants.FileVersionToColumns[importFileVersion] >= 8;
                                }

                                if (!isVersionSupported)
                                {
                                    // The file version is not correct.
                                    MessageBox.Show(string.Format(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_27"), Path.GetFileNameWithoutExtension(targetCSVFile)), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // An unsupported version ends the loop after the message, so
                                    // nothing is imported from the file.
                                    break;
                                }

                                continue;
                            }

                            // skip headder part
                            if (csvRow == 1)
                            {
                                // The header line is read and discarded without being split into
                                // fields.
                                parser.ReadLine();
                                continue;
                            }

                            // csv Format error
                            try
                            {
                                // A line that cannot be split, such as one with an unclosed quote,
                                // is recorded with MESSAGE_36 and the next line is read.
                                rowData = parser.ReadFields();
                            }
                            catch (Exception)
                            {
                                // continue When Examining Data
                                errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_36"));
                                continue;
                            }

                            bool enabled;
                            uint authority;
                            bool canFactoryReset;
                            string name1 = string.Empty;
                            string name2 = string.Empty;
                            // MASTER_TAG spec.17.1
                            string strMasterTag = string.Empty;
                            MasterTagItem masterTag = MasterTagItem.None;
                            bool isProtected = true;
                            // Returns true when the line has fewer fields than its file version
                            // defines, which is reported as a format error; an unknown version
                            // returns false and skips this check.
                            if (PairColumnsToFileVersion(importFileVersion, rowData.Length))
                            {
                                errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_36"));
                            }
                            else if (!bool.TryParse(rowData[0], out enabled))
                            {
                                // The Enable field must parse as a bool, for example "True" or
                                // "false".
                                errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_3"));
                            }
                            else
                            {
                                TagInfoDC tagInfoDC;
                                // UID
                                string rawUID = rowData[1];
                                // The UID is checked in order: not empty, hexadecimal only, at
                                // most 20 characters; the first failing test decides the message.
                                if (string.IsNullOrEmpty(rawUID))
                                {
                                    errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_40"));
                                }
                                else if (!TagListConstants.HexString.IsMatch(rawUID))
                                {
                                    errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_60"));
                                }
                                else if (rawUID.Length > 20)
                                {
                                    errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_4"));
                                }
                                else
                                {
                                    bool error;
                                    // Using CharacterCode convert IDTagInfo name to binary byte[18]
                                    name1 = GlobalFunction.ConvertString2Specified(DialogHelper.Instance.ProjectDC.CharacterCode, rowData[2], 18, out error);
                                    if (error)
                                    {
                                        errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_5"));
                                        continue;
                                    }

                                    name2 = GlobalFunction.ConvertString2Specified(DialogHelper.Instance.ProjectDC.CharacterCode, rowData[3], 18, out error);
                                    if (error)
                                    {
                                        errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_6"));
                                        continue;
                                    }

                                    // Authority must be a whole number from 1 to 255; "0", "256"
                                    // or text are rejected with MESSAGE_7.
                                    if (!uint.TryParse(rowData[4], out authority) || authority > 255 || authority < 1)
                                    {
                                        errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_7"));
                                    }
                                    else if (!bool.TryParse(rowData[5], out canFactoryReset))
                                    {
                                        errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_37"));
                                    }
                                    else
                                    {
                                        // Only files whose version has master tag columns read
                                        // fields 6 and 7; older files keep master tag None and
                                        // protect true.
                                        if (hasMasterTagColumns)
                                        {
                                            // Master Tag
                                            strMasterTag = rowData[6].ToUpperInvariant();
                                            if (!this.IsValidMasterTag(strMasterTag))
                                            {
                                                errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_79"));
                                                continue;
                                            }
                                            else
                                            {
                                                // 转换shouldn't placed after "Protect" to avoid set to "none" in advance
                                                masterTag = ConvertStringToMasterTagItem(strMasterTag);
                                            }

                                            // Protect
                                            if (!bool.TryParse(rowData[7], out isProtected))
                                            {
                                                // Protect must parse as a bool; otherwise the row is
                                                // rejected with MESSAGE_81.
                                                errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_81"));
                                                continue;
                                            }
                                            else
                                            {
                                                // Any non-empty master tag forces protect to true,
                                                // the same rule MasterTagSelectedChanged applies in
                                                // the grid.
                                                if (rowData[6].ToUpperInvariant() != "")
                                                {
                                                    isProtected = true;
                                                }
                                            }
                                        }

                                        // UID
                                        string uid = rowData[1];
                                        // An odd-length UID gets a trailing "0" and is
                                        // upper-cased, so "abc" becomes "ABC0", the same
                                        // normalization DgvTagListCellValidating uses.
                                        if (uid.Length % 2 != 0)
                                        {
                                            uid += "0";
                                        }

                                        uid = uid.ToUpperInvariant();
                                        // Duplicates are checked against the whole project list,
                                        // including tags added earlier in this import.
                                        if (DialogHelper.Instance.ProjectDC.TagInfoDCList.Where(dc => string.Equals(dc.UID, uid)).Any())
                                        {
                                            errorList.Add(csvRow, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_2"));
                                        }
                                        else
                                        {
                                            tagInfoDC = new TagInfoDC();
                                            tagInfoDC.IsEnabled = enabled;
                                            tagInfoDC.UID = uid;
                                            tagInfoDC.Name1 = name1;
                                            tagInfoDC.Name2 = name2;
                                            tagInfoDC.Authority = authority;
                                            tagInfoDC.CanReset = canFactoryReset;
                                            tagInfoDC.MasterTag = masterTag;
                                            tagInfoDC.IsProtected = isProtected;
                                            // The tag goes straight into the project list; the
                                            // grid is refreshed once after both passes.
                                            DialogHelper.Instance.ProjectDC.TagInfoDCList.Add(tagInfoDC);
                                            // Counts added tags for the 500-row stop and for
                                            // deciding whether to refresh.
                                            tagListRowCount++;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // collect the raw lines of the rows with errors
                    if (errorList.Count > 0)
                    {
                        // The second pass reads the file line by line to recover the raw text of
                        // the rejected rows, numbering lines from 0 like the first pass.
                        using (TextFieldParser parser = new TextFieldParser(targetCSVFile, GlobalFunction.GetEncoding(Path.GetExtension(targetCSVFile))))
                        {
                            // Error log
                            parser.TextFieldType = FieldType.Delimited;//分隔符形式被读取．
                            parser.SetDelimiters(new string[] { delimiter });
                            int csvRow = 0;
                            string readRawRow = string.Empty;
                            while (!parser.EndOfData)
                            {
                                // Every line is read, including the version and header lines, so
                                // line numbers match those stored in errorList.
                                readRawRow = parser.ReadLine();
                                if (errorList.ContainsKey(csvRow))
                                {
                                    // Error log
                                    this.AddError2List(importError, readRawRow, errorList[csvRow]);
                                }

                                csvRow++;
                            }
                        }
                    }

                    // 是否需要重新刷新GUI
                    if (tagListRowCount != mainform.DgvTagList.RowCount)
                    {
                        // The grid is refreshed only when at least one tag was added.
                        RefreshTagList();
                    }

                    // 显示读取错误的数据记录
                    if (importError.Count > 0)
                    {
                        // The dialog lists each rejected line with its error text and is disposed
                        // as soon as it closes.
                        DialogHelper.Instance.ShowDialog(DialogType.ImportError, new object[] { importError }, null).Dispose();
                    }
                }
            }
            catch (IOException)
            {
                // MessageBoxes notifying the data cannot be saved
                MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_33"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                // MessageBoxes notifying data pannel cannot be viewd
                MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_35"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// csv FileVersion is matching to columns in csvFile like(1.0.x、1.1.x、1.2.x just for one example)
        /// </summary>
        /// <param name="csvFileVersion"></param>
        /// <param name="columnLength"></param>
        /// <returns></returns>
        private bool PairColumnsToFileVersion(string csvFileVersion, int columnLength)
        {
            // Returns true when the row has fewer fields than its file version lists in
            // FileVersionToColumns; more fields than listed are accepted, and an unknown version
            // returns false.
            bool result = false;

            if (CSVConstants.FileVersionToColumns.ContainsKey(csvFileVersion))
            {
                // Get File Version's Columns
                int sheetColumns = CSVConstants.FileVersionToColumns[csvFileVersion];

                // compare file whether it is equal to columns
                result = columnLength < sheetColumns;
            }

            return result;
        }

        /// <summary>
        /// Verify master tag string whether valid or not
        /// </summary>
        /// <param name="masterTag"></param>
        /// <returns></returns>
        private bool IsValidMasterTag(string masterTag)
        {
            // Expects upper-cased input; only "ADD", "DELETE" and the empty string are valid.
            bool result = true;
            if (!masterTag.Equals("ADD") && !masterTag.Equals("DELETE") && !masterTag.Equals(""))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Convert string master tag to masterTagItem enum type
        /// </summary>
        /// <param name="csvMasteType"></param>
        /// <returns></returns>
        private MasterTagItem ConvertStringToMasterTagItem(string csvMasteType)
        {
            // The case labels are upper-case, so callers pass the upper-cased field; any other
            // text would give None.
            MasterTagItem result = MasterTagItem.None;
            switch (csvMasteType)
            {
                case "ADD":
                    result = MasterTagItem.Register;
                    break;
                case "DELETE":
                    result = MasterTagItem.Delete;
                    break;
                case "":
                    result = MasterTagItem.None;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 添加错误到List (.kwre) 
        /// </summary>
        /// <param name="errorList"></param>
        /// <param name="errorData"></param>
        /// <param name="errorType"></param>
        private void AddError2List(List<ImportErrorDC> errorList, string errorData, string errorType)
        {
            // Stores the raw line and the localized error text for the ImportError dialog.
            errorList.Add(new ImportErrorDC(errorData, errorType));
        }

        /// <summary>
        /// Error check for download, save
        /// </summary>
        /// <param name="isDownloadAll"></param>
        /// <param name="isDownloadTag"></param>
        /// <param name="isSave"></param>
        /// <returns></returns>
        private bool ErrorCheckBeforeSave(bool isDownloadAll = false, bool isDownloadTag = false, bool isSave = false)
        {
            // Shared by save (isSave), full download (isDownloadAll), tag download (isDownloadTag)
            // and monitor (isSave); it returns false on the first failing check, and only a full
            // pass copies the controls into the project.
            bool result = true;

            // Error check about taglist
            bool uidEmpty = false;
            bool hasResetAuthority = false;
            bool hasPassword = false;

            // 是否存在UID为空的标签, 是否存在有效且可重置的标签
            foreach (TagInfoDC tag in DialogHelper.Instance.ProjectDC.TagInfoDCList)
            {
                // An empty UID only triggers the MESSAGE_38 warning below; it does not make the
                // check fail.
                if (string.IsNullOrEmpty(tag.UID))
                {
                    uidEmpty = true;
                }
                else if (tag.IsEnabled && !hasResetAuthority)
                {
                    // Once an enabled tag with a UID allows a factory reset the flag stays true,
                    // because the !hasResetAuthority test stops later tags from clearing it.
                    hasResetAuthority = tag.CanReset;
                }
            }

            if (uidEmpty)
            {
                // breaking UID
                MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_38"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // 密码确认
            if (isDownloadAll || isSave)
            {
                // Passwords are validated only for save and full download; hasPassword becomes
                // true when either password box is checked.
                result = PasswordConfirm(ref hasPassword);
                if (!result)
                {
                    return false;
                }
            }

            if (isDownloadAll)
            {
                // a password is set but no enabled tag has reset authority
                if (hasPassword && !hasResetAuthority)
                {
                    // A full download with a password but no enabled tag allowed to reset is
                    // refused, and the tag tab is shown.
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_30"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainform.SuperTabControl.SelectedTab = mainform.TagListTab;
                    return false;
                }
            }
            else if (isDownloadTag && !hasResetAuthority && MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_59"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                // A tag-only download with no reset tag asks MESSAGE_59 first; any answer other
                // than Yes aborts and shows the tag tab.
                mainform.SuperTabControl.SelectedTab = mainform.TagListTab;
                return false;
            }

            if (isDownloadAll)
            {
                // Missing address, subnet mask, gateway or IC tag type are gathered and shown
                // together in one MESSAGE_9 message.
                List<string> emptyItems = new List<string>();

                if (String.IsNullOrEmpty(mainform.IpAddressInput.Text))
                {
                    emptyItems.Add(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_9_IP_ADDRESS"));
                }

                if (String.IsNullOrEmpty(mainform.IpSubNetMask.Text))
                {
                    emptyItems.Add(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_9_SUBNET_MASK"));
                }

                if (String.IsNullOrEmpty(mainform.IpDefaultGateway.Text))
                {
                    emptyItems.Add(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_9_DEFAULT_GATEWAY"));
                }

                if (!mainform.CbxICTagTypeA.Checked && !mainform.CbxICTagTypeF.Checked && !mainform.CbxICTagTypeV.Checked)
                {
                    emptyItems.Add(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_9_ICTAG"));
                }

                if (emptyItems.Count > 0)
                {
                    string emptyItemString = GlobalFunction.CombineString(emptyItems, MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_SPLIT"));
                    MessageBox.Show(String.Format(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_9"), emptyItemString), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                    return false;
                }

                string firstBit = string.Empty;
                // firstBit receives the first octet only for IpAddressInvalidElse, where
                // MESSAGE_71 shows it.
                NetworkError networkError = NetworkConfirm(ref firstBit);
                switch (networkError)
                {
                    case NetworkError.IpAddressInvalid127:
                        MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_72"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                        mainform.IpAddressInput.Focus();
                        break;
                    case NetworkError.IpAddressInvalidElse:
                        MessageBox.Show(string.Format(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_71"), firstBit), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                        mainform.IpAddressInput.Focus();
                        break;
                    case NetworkError.SubnetMaskInvalid:
                        MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_73"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                        mainform.IpSubNetMask.Focus();
                        break;
                    case NetworkError.CombineError:
                        MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_67"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                        mainform.IpAddressInput.Focus();
                        break;
                    case NetworkError.DefaultGatewayError:
                        MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_74"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                        mainform.IpDefaultGateway.Focus();
                        break;
                    case NetworkError.NoError:
                        break;
                }

                // Any network error has already shown its message and focused the field, so the
                // check just fails here.
                if (networkError != NetworkError.NoError)
                {
                    return false;
                }

                // TCP/UDP transmission needs the transmission ip address
                if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.TCPEventTransmission
                            || DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.UDPEventTransmission
                            || DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.TCPEventTransmission
                            || DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.UDPEventTransmission)
                {
                    // When row 0 or row 2 uses TCP or UDP event transmission, the transmission
                    // target address must be set.
                    if (string.IsNullOrEmpty(DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.IpAddress))
                    {
                        MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_43"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.mainform.DgvConnectSettings.Focus();
                        return false;
                    }
                }
            }

            if (result)
            {
                // Reached only when every check passed; copies the controls into the project so
                // the caller saves, downloads or monitors what is on screen.
                this.PrepareSavingData();
            }

            return result;
        }

        /// <summary>
        /// Run four type confirm code
        /// </summary>
        /// <param name="firstBitIpAddress"></param>
        /// <returns></returns>
        private NetworkError NetworkConfirm(ref string firstBitIpAddress)
        {
            // Validates the IP address, subnet mask and default gateway from the controls' text
            // and returns the first problem found; any parse exception becomes CombineError.
            NetworkError result = NetworkError.NoError;
            try
            {
                // Change IP Address and Subset Mask from string about array to uint.
                string[] subsetMask = mainform.IpSubNetMask.Text.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                string[] ipAddress = mainform.IpAddressInput.Text.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);

                // Both address and mask must have exactly four dot-separated parts; otherwise the
                // result is CombineError.
                if (subsetMask.Length == 4 && ipAddress.Length == 4)
                {
                    // Confirm the subset of 1 ~ 0223
                    if (int.Parse(ipAddress[0]) < 1 || int.Parse(ipAddress[0]) > 223)
                    {
                        // A first octet outside 1..223 is returned with the octet text; 127 is
                        // reported separately right after.
                        firstBitIpAddress = ipAddress[0];
                        return NetworkError.IpAddressInvalidElse;
                    }
                    // Confirm the subset of the 1st bit of 127
                    else if (int.Parse(ipAddress[0]) == 127)
                    {
                        return NetworkError.IpAddressInvalid127;
                    }

                    uint uint_subnetMask = 0;
                    uint uint_ip = 0;
                    uint uint_maxIpAddress = 0;

                    // Change subnet mask from array string to uint
                    uint_subnetMask = GlobalFunction.IpArray2Uint(subsetMask);
                    // The last test below passes only when the inverted mask's set bits form one
                    // run starting at bit 0: inverse 0xFF passes because 0xFF & 0x100 is 0, while
                    // 0xFF00 fails because 0xFF00 & 0xFF01 is 0xFF00.
                    uint uint_inverseSubnetMask = ~uint_subnetMask;
                    //Confirm whether the subset of the 1st bit and 2nd bit of non-zero
                    //Confirm whether the subset of the significance of the bits in sequence from 0 ~ 31 of 01 or 10 types of sequence
                    if (GlobalFunction.GetBitAtPosition(uint_subnetMask, 0) || (GlobalFunction.GetBitAtPosition(uint_subnetMask, 1) && !GlobalFunction.GetBitAtPosition(uint_subnetMask, 0)) || (uint_inverseSubnetMask & (uint_inverseSubnetMask + 1)) != 0)
                    {
                        return NetworkError.SubnetMaskInvalid;
                    }

                    if (int.Parse(ipAddress[0]) >= 1 && int.Parse(ipAddress[0]) < 128)
                    {
                        if (int.Parse(subsetMask[0]) < 128)
                        {
                            return NetworkError.CombineError;
                        }
                    }
                    else if (int.Parse(ipAddress[0]) >= 128 && int.Parse(ipAddress[0]) < 192)
                    {
                        if (int.Parse(subsetMask[0]) < 192)
                        {
                            return NetworkError.CombineError;
                        }
                    }
                    else if (int.Parse(ipAddress[0]) >= 192 && int.Parse(ipAddress[0]) < 224)
                    {
                        if (int.Parse(subsetMask[0]) < 224)
                        {
                            return NetworkError.CombineError;
                        }
                    }

                    // Change IP address from array to uint
                    uint_ip = GlobalFunction.IpArray2Uint(ipAddress);
                    // The network address is mask AND address; a zero result is rejected as
                    // CombineError.
                    uint uint_netAddress = uint_subnetMask & uint_ip;
                    if (uint_netAddress == 0)
                    {
                        return NetworkError.CombineError;
                    }

                    uint_maxIpAddress = GlobalFunction.GetMaxIpAddress(uint_netAddress, uint_subnetMask);
                    // The address must lie between the network address plus 1 and the maximum
                    // address minus 1, inclusive.
                    if (uint_ip < uint_netAddress + 1 || uint_ip > uint_maxIpAddress - 1)
                    {
                        // Confirm whether the IP address is [maximum network address +1] or smaller than [maximum IP address - 1] or larger
                        return NetworkError.CombineError;
                    }

                    // Change default gateway into uint
                    if (this.mainform.ChkDefaultGateway.Checked && !string.IsNullOrEmpty(this.mainform.IpDefaultGateway.Value) && !string.Equals(this.mainform.IpDefaultGateway.Value, CommunicationConstants.DefaultGateway))
                    {
                        uint uint_gateway = 0;
                        // The gateway is checked only when its box is checked, its value is
                        // non-empty and differs from CommunicationConstants.DefaultGateway, and it
                        // must fall in the same range as the address.
                        uint_gateway = GlobalFunction.IpArray2Uint(this.mainform.IpDefaultGateway.Text.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries));

                        // check whether Default Gateway is smaller than [network address +1] or bigger to than[maximum IP address -1]
                        if (uint_gateway < uint_netAddress + 1 || uint_gateway > uint_maxIpAddress - 1)
                        {
                            // Stored rather than returned, since it is the last check; the result
                            // is returned after the catch.
                            result = NetworkError.DefaultGatewayError;
                        }
                    }
                }
                else
                {
                    result = NetworkError.CombineError;
                }
            }
            catch
            {
                // A non-numeric octet makes int.Parse throw and ends up here as CombineError.
                result = NetworkError.CombineError;
            }

            return result;
        }

        /// <summary>
        /// Check Download and Upload Password Textbox
        /// </summary>
        /// <param name="hasPassword"></param>
        /// <returns></returns>
        private bool PasswordConfirm(ref bool hasPassword)
        {
            // Download then upload: each checked password must have at least 8 characters, match
            // both the Letter and Number patterns, and equal its confirmation; the first failure
            // shows its message, focuses the field and returns false.
            bool result = true;

            if (mainform.CbxDownloadPassword.Checked)
            {
                // Set as soon as the box is checked, before validation, so hasPassword is true
                // even when validation then fails.
                hasPassword = true;
                string downloadText = mainform.TxtDownloadPassword.Text;
                if (downloadText.Length < 8 || !ReaderSettingsConstants.Letter.IsMatch(downloadText) || !ReaderSettingsConstants.Number.IsMatch(downloadText))
                {
                    result = false; // The password format is invalid
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_47"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                    mainform.TxtDownloadPassword.Focus();
                    return result;
                }

                if (!string.Equals(downloadText, mainform.TxtDownloadPasswordConfirm.Text))
                {
                    result = false; // The password you entered is different!
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_66"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                    mainform.TxtDownloadPasswordConfirm.Focus();
                    return result;
                }
            }

            if (mainform.CbxUploadPassword.Checked)
            {
                // Same rules as the download password; it is reached only when the download
                // password passed or was unchecked.
                hasPassword = true;
                string uploadText = mainform.TxtUploadPassword.Text;
                if (uploadText.Length < 8 || !ReaderSettingsConstants.Letter.IsMatch(uploadText) || !ReaderSettingsConstants.Number.IsMatch(uploadText))
                {
                    result = false; // The password format is invalid
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_47"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                    mainform.TxtUploadPassword.Focus();
                    return result;
                }

                if (!string.Equals(uploadText, mainform.TxtUploadPasswordConfirm.Text))
                {
                    result = false; // The password you entered is different!
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_66"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainform.SuperTabControl.SelectedTab = mainform.RfidReaderTab;
                    mainform.TxtUploadPasswordConfirm.Focus();
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// update the value before saving in dataContract ,like UseDownloadpassword
        /// </summary>
        internal void PrepareSavingData()
        {
            // validate settting
            ReaderSettingDC setting = DialogHelper.Instance.ProjectDC.ReaderSettingDC;

            // Reader Name
            setting.Name = mainform.TxtRFIDName.Text;

            // IP Settings
            setting.IpAddress = mainform.IpAddressInput.Text;
            // Each control is copied into the project's reader settings; the IP inputs store their
            // Text, the counterpart of the Value set when loading.
            setting.IsSubnetChecked = mainform.ChkSubNetMask.Checked;
            setting.SubnetMask = mainform.IpSubNetMask.Text;
            setting.IsDefaultGatewayChecked = mainform.ChkDefaultGateway.Checked;
            setting.DefaultGateway = mainform.IpDefaultGateway.Text;

            // Password Setting
            setting.UseDownloadPassword = mainform.CbxDownloadPassword.Checked;
            // Password text is stored even when its box is unchecked; SetPasswordControlReadonly
            // empties the box when it is unchecked.
            setting.DownloadPassword = mainform.TxtDownloadPassword.Text;
            setting.UseUploadPassword = mainform.CbxUploadPassword.Checked;
            setting.UploadPassword = mainform.TxtUploadPassword.Text;

            // UseICType
            setting.UseICTypeA = mainform.CbxICTagTypeA.Checked;
            setting.UseICTypeF = mainform.CbxICTagTypeF.Checked;
            setting.UseICTypeV = mainform.CbxICTagTypeV.Checked;

            // LockMode
            // using index as the value
            setting.LockModeSetting = (LockModeType)mainform.CmbLockMode.SelectedIndex;
            // The lock mode is the combo index cast to LockModeType, and the seconds come from the
            // input, which shows 180 for non-Time modes after loading; the reading distance below
            // is 7 minus the slider value, undoing the load.
            setting.LockingSecond = mainform.ItiReadTimeLock.Value;

            // readingSetting
            setting.ReadingDistance = 7 - mainform.SldRange.Value;

            setting.UseTriggerBuzzer = mainform.ChkBuzzer.Checked;
            setting.UseLED = mainform.ChkLED.Checked;
            setting.TurnOffRunning = mainform.ChkTurnOffRunning.Checked;

            
            // When the project password is enabled, a non-empty Password is turned into a new
            // hash; an empty one keeps the previous hash.
            if (DialogHelper.Instance.ProjectDC.IsPasswordChecked)
            {
                DialogHelper.Instance.ProjectDC.PasswordHash = string.IsNullOrEmpty(DialogHelper.Instance.ProjectDC.Password) ? DialogHelper.Instance.ProjectDC.PasswordHash : GlobalFunction.ConvertPassword(DialogHelper.Instance.ProjectDC.Password);
            }
        }

        /// <summary>
        /// Refresh Read(range) RSSI
        /// </summary>
        internal void RefreshRSSI()
        {
            // Shows ReadingDistance from the project, not the slider, so it reflects the last load
            // or PrepareSavingData.
            this.mainform.TxtRSSI.Text = MultiLanguage.MultiLanguage.Instance.GetText("RFID_READING_RANGE_RSS") + DialogHelper.Instance.ProjectDC.ReaderSettingDC.ReadingDistance.ToString();
        }

        /// <summary>
        /// Resfresh ReadTime
        /// </summary>
        internal void RefreshReadTime()
        {
            // Shows the project's ReadTime followed by the localized millisecond unit.
            this.mainform.TxtReadTime.Text = DialogHelper.Instance.ProjectDC.ReaderSettingDC.ReadTime.ToString() + MultiLanguage.MultiLanguage.Instance.GetText("RFID_MSECOND");
        }

        #region Selection Background Color

        /// <summary>
        /// Is required to paint gray to access control?
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool IsPaintGrayToAccessControl(int columnIndex, int rowIndex)
        {
            // Access Control is painted grey on rows above 2, on rows 0 and 1 unless row 0 is
            // ModbusTCPServer, and on row 2 unless row 2 is ModbusTCPServerMaintenance; other
            // columns return false.
            bool result = false;
            if (columnIndex == (int)ConnectionColumn.AccessControl)
            {   // Access Control Cell 
                if(rowIndex > 2 
                    || (rowIndex < 2 && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode != CommunicationType.ModbusTCPServer)
                    || (rowIndex == 2 && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode != CommunicationType.ModbusTCPServerMaintenance))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Is required to paint gray to parameter?
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool IsPaintGrayToParameter(int columnIndex, int rowIndex)
        {
            // The Parameter cell is painted grey on every row other than 0 and 2, on row 2 unless
            // it uses TCP or UDP transmission, and on row 0 unless it uses CC-Link or TCP or UDP
            // transmission.
            bool result = false;
            if ((columnIndex == (int)ConnectionColumn.Parameter && rowIndex != 0 && rowIndex != 2)
                || (columnIndex == (int)ConnectionColumn.Parameter && rowIndex == 2 && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode != CommunicationType.UDPEventTransmission && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode != CommunicationType.TCPEventTransmission)
                || (columnIndex == (int)ConnectionColumn.Parameter && rowIndex == 0 && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode != CommunicationType.CCLinkSlave && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode != CommunicationType.TCPEventTransmission && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode != CommunicationType.UDPEventTransmission))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// set selection back color
        /// </summary>
        /// <param name="e"></param>
        internal void SetSelectionBackColor(DataGridViewCellPaintingEventArgs e)
        {
            //This means that it is the first painting event
            if (e.RowIndex < 0)
            {
                // A negative row index is a header cell, which keeps its default painting.
                return;
            }

            // Only grey Access Control and Parameter cells are painted here; a selected one gets
            // an orange-to-moccasin gradient, an unselected one its plain back colour.
            if (IsPaintGrayToAccessControl(e.ColumnIndex, e.RowIndex) || IsPaintGrayToParameter(e.ColumnIndex, e.RowIndex))
            {
                Color color1;
                Color color2;
                if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground 
                    && (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    color1 = Color.Orange;
                    color2 = Color.Moccasin;
                }
                else
                {
                    color1 = e.CellStyle.BackColor;
                    color2 = e.CellStyle.BackColor;
                }

                // The border uses the grid's own line colour so painted cells match the others.
                Color borderColor = this.mainform.DgvConnectSettings.GridColor;
                // Paint Gray
                using (LinearGradientBrush backbrush = new LinearGradientBrush(e.CellBounds, color2, color1, LinearGradientMode.Vertical))
                {
                    using (LinearGradientBrush backbrushBelow = new LinearGradientBrush(e.CellBounds, color1, color2, LinearGradientMode.Vertical))
                    {
                        using (Pen gridLinePen = new Pen(borderColor))
                        {
                            // Paint areas above selected cells  
                            e.Graphics.FillRectangle(backbrush, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height / 2);
                            // Paint areas below selected cells  
                            e.Graphics.FillRectangle(backbrushBelow, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height / 2, e.CellBounds.Width, e.CellBounds.Height / 2);
                            // The rectangle starts one pixel up and left so the border lines up
                            // with the neighbouring cells' grid lines.
                            e.Graphics.DrawRectangle(gridLinePen, e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
                        }
                    }
                }

                // Handled stops the grid's default painting, and nothing here draws the cell's
                // content, so these cells show only background and border.
                e.Handled = true;
            }
        }
        #endregion Selection Background Color

        /// <summary>
        /// 打开权限对话框
        /// </summary>
        internal void OpenAuthority(int rowIndex, object value)
        {
            using Authority authority = (Authority)DialogHelper.Instance.ShowDialog(DialogType.Authority, new object[] { value }, null);
            // The dialog's SelectedAuthority is written to the Authority cell however the dialog
            // was closed.
            mainform.DgvTagList[(int)TagListColumn.Authority, rowIndex].Value = authority.SelectedAuthority;
        }

        /// <summary>
        /// 下载所有设置
        /// </summary>
        internal void DownloadAll()
        {
            // Runs the full-download checks, including passwords and network settings; the
            // download dialog opens only when they pass.
            if (ErrorCheckBeforeSave(true, false, false))
            {
                DialogHelper.Instance.ShowDialog(DialogType.Download, null, null).Dispose();
            }
        }

        /// <summary>
        /// 下载tag list
        /// </summary>
        internal void DownloadTag()
        {
            // Tag-only download checks the tag list but not passwords or network settings.
            if (ErrorCheckBeforeSave(false, true, false))
            {
                DialogHelper.Instance.ShowDialog(DialogType.DownloadTagList, null, null).Dispose();
            }
        }

        /// <summary>
        /// 上传所有设置
        /// </summary>
        /// <returns>ture </returns>
        internal bool UploadForMonitor(object[] paraments)
        {
            // Returns false when the upload did not complete or the uploaded project could not be
            // opened.
            bool isOpenProject = true;

            using DownUploadProgress dialog = (DownUploadProgress)DialogHelper.Instance.ShowDialog(DialogType.Upload, paraments, null);
            isOpenProject = dialog.IsUploadCompleted;
            if (isOpenProject)
            {
                // Open the .kwrc files
                isOpenProject = this.OpenProject(dialog.UploadProjectPath, true, true);
            }

            return isOpenProject;
        }

        /// <summary>
        ///  Monitor
        /// </summary>
        internal void Monitor()
        {
            // Uses the save checks, passwords included, before monitoring; the tag tab is selected
            // before the monitor dialog opens.
            if (ErrorCheckBeforeSave(false, false, true))
            {
                if (!this.mainform.TagListTab.IsSelected)
                {
                    this.mainform.SuperTabControl.SelectedTab = this.mainform.TagListTab;
                }

                // BeforeOrAfterMonitor is called with true just before the monitor dialog is
                // shown.
                DialogHelper.Instance.BeforeOrAfterMonitor(true, this.mainform);
                DialogHelper.Instance.ShowDialog(DialogType.Monitor, null, this.mainform);
            }
        }

        internal void DgvTagListCellValidated(DataGridViewCellEventArgs e)
        {
            // After validation, a Field1 or Field2 cell gets the text DialogHelper.ValidatingField
            // produced, if it produced one.
            switch (e.ColumnIndex)
            {
                case (int)TagListColumn.Field1:
                case (int)TagListColumn.Field2:
                    if (this.EncodingText.Item1)
                    {
                        mainform.DgvTagList[e.ColumnIndex, e.RowIndex].Value = this.EncodingText.Item2;
                    }

                    break;
                default:
                    break;
            }

            // Cleared for every column, so a value from one validation never reaches another cell.
            this.EncodingText = Tuple.Create(false, string.Empty);
        }

        internal void DgvTagListCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // Only cells in edit mode are validated; the outcome is kept in ValidateResult for
            // EndEdit(true).
            if (this.mainform.DgvTagList.CurrentCell.IsInEditMode)
            {
                bool isValid = true;

                switch (e.ColumnIndex)
                {
                    case (int)TagListColumn.UID:

                        // Same UID not allow
                        string uid = e.FormattedValue.ToString();
                        // The UID is padded and upper-cased as in ImportTagInfo, so "abc" is
                        // compared as "ABC0".
                        if (uid.Length % 2 != 0)
                        {
                            uid += "0";
                        }

                        uid = uid.ToUpperInvariant();
                        // A duplicate is any other tag, compared by list position against the
                        // edited row, with the same non-empty UID; this assumes grid row index and
                        // list position match.
                        if (DialogHelper.Instance.ProjectDC.TagInfoDCList.Where(dc => !string.IsNullOrEmpty(uid) && (e.RowIndex != DialogHelper.Instance.ProjectDC.TagInfoDCList.IndexOf(dc)) && string.Equals(dc.UID, uid)).Any())
                        {
                            // 同じUIDは追加できません。
                            MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_1"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                            isValid = false;
                        }

                        // Allow UID being empty
                        if (!string.IsNullOrEmpty(e.FormattedValue.ToString()) && !TagListConstants.HexString.IsMatch(e.FormattedValue.ToString()))
                        {
                            // Only Hexadecimal digits,error
                            MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_60"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                            isValid = false;
                        }

                        break;
                    case (int)TagListColumn.Field1:
                    case (int)TagListColumn.Field2:

                        // ValidatingField may fill EncodingText by reference;
                        // DgvTagListCellValidated then writes it into the cell.
                        if (!DialogHelper.Instance.ValidatingField(e, ref EncodingText))
                        {
                            isValid = false;
                        }

                        break;
                    default:
                        break;
                }

                // Item1 true marks that validation ran for the current edit; Item2 holds its
                // outcome.
                this.ValidateResult = Tuple.Create(true, isValid);
            }
        }

        /// <summary>
        /// Change wheter setting of IP SubnetMask checkBox
        /// </summary>
        /// <param name="isChecked"></param>
        /// <param name="isSubnet"></param>
        internal void SetIPMaskCondition(bool isChecked, bool isSubnet)
        {
            // The MESSAGE_68 warning is shown only when the user checks a box, not while
            // SetGUIFromDC loads values.
            if (!this.isInit && isChecked)
            {
                MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_68"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (isSubnet)
            {
                if (!isChecked)
                {
                    // Unchecking restores the default subnet mask and disables the input; checking
                    // just enables it.
                    this.mainform.IpSubNetMask.Value = CommunicationConstants.SubnetMask;
                }

                this.mainform.IpSubNetMask.Enabled = isChecked;
            }
            else
            {
                if (!isChecked)
                {
                    // Same rule for the default gateway, restored to
                    // CommunicationConstants.DefaultGateway when unchecked.
                    this.mainform.IpDefaultGateway.Value = CommunicationConstants.DefaultGateway;
                }

                this.mainform.IpDefaultGateway.Enabled = isChecked;
            }
        }

        /// <summary>
        /// Last Cell commit
        /// </summary>
        /// <param name="isClose">是否关闭主界面 false： 没有关闭 true：关闭 </param>
        /// <returns></returns>
        internal bool EndEdit(bool isClose = false)
        {
            // Commits the first pending edit found, in the order address, subnet, gateway,
            // connection grid, tag grid, and returns false only when the tag grid edit fails.
            bool isSucceed = true;
            if (this.mainform.IpAddressInput.FreeTextEntryMode)
            {
                // An IP input in free text mode is committed by moving focus away, leaving free
                // text mode, and focusing it again.
                this.mainform.TxtRFIDName.Focus();
                this.mainform.IpAddressInput.FreeTextEntryMode = false;
                this.mainform.IpAddressInput.Focus();
            }
            else if (this.mainform.IpSubNetMask.FreeTextEntryMode)
            {
                this.mainform.TxtRFIDName.Focus();
                this.mainform.IpSubNetMask.FreeTextEntryMode = false;
                this.mainform.IpSubNetMask.Focus();
            }
            else if (this.mainform.IpDefaultGateway.FreeTextEntryMode)
            {
                this.mainform.TxtRFIDName.Focus();
                this.mainform.IpDefaultGateway.FreeTextEntryMode = false;
                this.mainform.IpDefaultGateway.Focus();
            }
            else if (this.mainform.DgvConnectSettings.IsCurrentCellInEditMode)
            {
                // A connection grid edit is committed directly.
                this.mainform.DgvConnectSettings.EndEdit();
            }
            else if (this.mainform.DgvTagList.IsCurrentCellInEditMode)
            {
                // On close, if the tag grid edit has already been validated its result is used and
                // ValidateResult is cleared, so the same edit is not committed twice.
                if (isClose && ValidateResult.Item1)
                {
                    isSucceed = ValidateResult.Item2;
                    ValidateResult = Tuple.Create(false, false);
                }
                else
                {
                    try
                    {
                        DataGridViewCell cell = this.mainform.DgvTagList.CurrentCell;
                        // Setting the current cell to null forces the grid to validate and commit
                        // the edit; if validation cancels, the grid throws and the catch returns
                        // false.
                        this.mainform.DgvTagList.CurrentCell = null;
                        this.mainform.DgvTagList.CurrentCell = cell;
                        this.mainform.DgvTagList.EndEdit();
                    }
                    catch (Exception)
                    {
                        isSucceed = false;
                    }
                }
            }

            return isSucceed;
        }

        /// <summary>
        /// Check and parse the command line argument
        /// </summary>
        /// <param name="arguments"></param>
        /// <returns></returns>
        internal string CheckCommandLine(string[] arguments)
        {
            // Returns the first argument ending in "KWRC", compared ignoring case, or an empty
            // string when there is none.
            string filePath = string.Empty;

            if (arguments != null)
            {
                for (int i = 0; i < arguments.Length; i++)
                {
                    // Only the ending is tested, so both "a.kwrc" and a name ending "kwrc" without
                    // a dot match.
                    if (arguments[i].EndsWith("KWRC", true, null))
                    {
                        filePath = arguments[i];
                        break;
                    }
                }

                // With more than one argument and no project among them MESSAGE_18 is shown; a
                // single non-matching argument returns empty without a message.
                if (arguments.Length > 1 && string.IsNullOrEmpty(filePath))
                {
                    // 项目开始出现问题。
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_18"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return filePath;
        }

        /// <summary>
        /// Drag Drop event
        /// </summary>
        /// <param name="e"></param>
        internal void DragDropProject(DragEventArgs e)
        {
            // Only file drops are handled; other drag data is ignored.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                Array dropFiles = (Array)e.Data.GetData(DataFormats.FileDrop);

                // At most one file is allowed while drag and drop.
                if (dropFiles != null && dropFiles.Length > 1)
                {
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_77"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string filePath = dropFiles.GetValue(0).ToString();
                // A file ending "KWRC" in any case is opened as a project; any other file shows
                // MESSAGE_18.
                if (filePath.EndsWith("KWRC", true, null))
                {
                    this.OpenProject(filePath, false, false);
                }
                else
                {
                    // 项目开始出现问题。
                    MessageBox.Show(MultiLanguage.MultiLanguage.Instance.GetText("MESSAGE_18"), MultiLanguage.MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Set Tooltips for datagridview
        /// </summary>
        /// <param name="e"></param>
        internal void SetTooltips(DataGridViewCellEventArgs e)
        {
            // Tooltips are turned on for each cell entered, then turned off for Access Control
            // cells on rows above 2, and on rows 0 to 2 while row 0 is not ModbusTCPServer.
            mainform.DgvConnectSettings.ShowCellToolTips = true;
            if (e.ColumnIndex == (int)ConnectionColumn.AccessControl)
            {
                if (e.RowIndex > 2 || (e.RowIndex <= 2 && e.RowIndex >= 0 && DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode != CommunicationType.ModbusTCPServer))
                {
                    mainform.DgvConnectSettings.ShowCellToolTips = false;
                }
            }
        }

        /// <summary>
        /// Update tag or Reader name
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="name"></param>
        /// <param name="updateTag">0: update both tag 1:name1 2:name2</param>
        internal void UpdateNameForTagListByUID(string UID, string name, int updateTag = 0)
        {
            // The first tag whose UID equals the given one exactly, including case, is updated: 0
            // sets both names, 1 only Name1, 2 only Name2, and any other value neither.
            TagInfoDC dc = DialogHelper.Instance.ProjectDC.TagInfoDCList.Find(delegate(TagInfoDC t) { return t.UID == UID; });

            if (dc != null)
            {
                if (updateTag == 0 || updateTag == 1)
                {
                    dc.Name1 = name;
                }

                if (updateTag == 0 || updateTag == 2)
                {
                    dc.Name2 = name;
                }
            }

            // The grid is refreshed even when no tag matched.
            this.RefreshTagList();
        }

        internal bool IsShowParameter(CommunicationType communicationType)
        {
            // True only for CCLinkSlave, TCPEventTransmission and UDPEventTransmission, the modes
            // with a parameter dialog.
            bool isShow = false;
            if (CommunicationType.CCLinkSlave.Equals(communicationType) || CommunicationType.TCPEventTransmission.Equals(communicationType) || CommunicationType.UDPEventTransmission.Equals(communicationType))
            {
                isShow = true;
            }
            else
            {
                isShow = false;
            }

            return isShow;
        }

        internal void SetDGVConnectsettingsParamater(int rowIndex = 0)
        {
            // The Parameter column is shown when row 0 or row 2 uses a mode with parameters, and
            // its button text is set on the given row.
            bool isShowParameter = false;

            // use the port 502 to determin the Parameter column whether show or hide
            isShowParameter = this.IsShowParameter(DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode);

            // if port502 is not one of the above three paraments Hide Parameter Column,check Port 503
            if (!isShowParameter)
            {
                isShowParameter = this.IsShowParameter(DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode);
            }

            // Widths change only when visibility flips, so the mode column is not narrowed or
            // widened twice.
            if (isShowParameter && !this.mainform.ColParameter.Visible)
            {
                // Adjust the width of the row (resizing)
                this.mainform.ColParameter.Visible = true;
                // The minimum is lowered before narrowing because while hidden it is 100 plus the
                // Parameter width; from ResetDGVConnectsettingsColumn, 379 - 90 gives 289.
                this.mainform.ColCommunicationMode.MinimumWidth = 100;
                this.mainform.ColCommunicationMode.Width = this.mainform.ColCommunicationMode.Width - this.mainform.ColParameter.Width;
            }
            else if (!isShowParameter && this.mainform.ColParameter.Visible)
            {
                // Adjust the width of the row (resizing)
                this.mainform.ColParameter.Visible = false;
                // Hiding gives the Parameter width back to the mode column, for example 289 + 90 =
                // 379, and raises its minimum to 100 + 90 = 190.
                this.mainform.ColCommunicationMode.Width = this.mainform.ColCommunicationMode.Width + this.mainform.ColParameter.Width;
                this.mainform.ColCommunicationMode.MinimumWidth = 100 + this.mainform.ColParameter.Width;
            }

            // parament string changes
            this.mainform.DgvConnectSettings[(int)ConnectionColumn.Parameter, rowIndex].Value = MultiLanguage.MultiLanguage.Instance.GetText("RFID_PARAMETER_BTN");
        }

        private bool FocusOnParameterColumn()
        {
            // True when row 2 uses TCP or UDP transmission, or row 0 uses CC-Link, TCP or UDP
            // transmission.
            bool isFocus = false;

            if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.TCPEventTransmission
                || DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.UDPEventTransmission
                || DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.CCLinkSlave
                || DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.TCPEventTransmission
                || DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.UDPEventTransmission)
            {
                isFocus = true;
            }

            return isFocus;
        }

        /// <summary>
        /// Focus Cell when first download,if not,focus on port column
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="isPort502"></param>
        /// <returns></returns>
        internal DataGridViewCell SetFocusedCell(DataGridViewX dgv, bool isPort502)
        {
            // for resovle DatagridViewHandlerCollection exception,when the first time open the console,focus on the first cell not works
            dgv.EndEdit(DataGridViewDataErrorContexts.Display);

            // isPort502 chooses row 0, otherwise row 2; the Parameter column is chosen whenever
            // either row uses a parameter mode, otherwise the Port No column.
            DataGridViewCell cell;
            if (isPort502)
            {
                cell = FocusOnParameterColumn() ? dgv[(int)ConnectionColumn.Parameter, 0] : dgv[(int)ConnectionColumn.PortNo, 0];
            }
            else
            {
                cell = FocusOnParameterColumn() ? dgv[(int)ConnectionColumn.Parameter, 2] : dgv[(int)ConnectionColumn.PortNo, 2];
            }

            return cell;
        }

        /// <summary>
        /// Reset the column widths and hide the parament column
        /// Reason:在下拉菜单中选择“None”运行后，DataGridDes"Parameter"列和背景色  由灰色白色循环会出现色彩变换
        /// </summary>
        private void ResetDGVConnectsettingsColumn()
        {
            // Restores fixed widths and hides Parameter, then lets SetDGVConnectsettingsParamater
            // show it again if needed, so the mode column is always narrowed from 379 and never
            // from an earlier adjusted width.
            mainform.ColNumber.Width = 41;
            mainform.ColPortNo.Width = 81;
            mainform.ColCommunicationMode.Width = 379;
            mainform.ColParameter.Width = 90;
            mainform.ColAccessControl.Width = 116;
            mainform.ColAccessIPAddress.Width = 176;
            mainform.ColParameter.Visible = false;
            this.SetDGVConnectsettingsParamater(0);
        }

        /// <summary>
        /// Datasource of Lock mode.can change refresh according to the different language
        /// </summary>
        /// <param name="selectedIndex"></param>
        private void RefreshLockModeCombox(byte selectedIndex)
        {
            // Items are rebuilt in the current language in the order Holding, Time, Disable, the
            // index order that PrepareSavingData casts to LockModeType and EnableDisableSecond
            // tests.
            mainform.CmbLockMode.Items.Clear();
            mainform.CmbLockMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_LOCK_MODE_HOLDING"));
            mainform.CmbLockMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_LOCK_MODE_TIME"));
            mainform.CmbLockMode.Items.Add(MultiLanguage.MultiLanguage.Instance.GetText("RFID_LOCK_MODE_DISABLE"));
            // The selection is restored by index, so the same mode stays selected after a language
            // change.
            mainform.CmbLockMode.SelectedIndex = selectedIndex;
        }
    }
}
