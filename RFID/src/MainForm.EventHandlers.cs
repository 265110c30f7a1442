using System;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.Global;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using RFID.Dialog;

namespace RFID
{
    // ReSharper disable once UnusedMember.Global
    // ReSharper disable once InconsistentNaming
    public partial class MainForm : Form
    {
        /// <summary>
        /// Handles the CurrentCellChanged event of the dgvConnectSettings control.
        /// Enables or disables communication mode when the current cell changes in the dgvConnectSettings.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void dgvConnectSettings_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                MainControl.EnableDisableCommunicationMode();
            }
            catch (Exception ex)
            {
                // As in every handler here, the exception is logged and not rethrown, so the UI
                // event finishes normally.
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CellBeginEdit event of the dgvConnectSettings control.
        /// Fills the combobox for the specified cell being edited.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellCancelEventArgs" /> instance containing the event data.</param>
        private void dgvConnectSettings_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                MainControl.FillCombobox();
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the cbxDownloadPassword control.
        /// Sets the read-only state of the download password and confirmation fields based on the checkbox state.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cbxDownloadPassword_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both the password box and its confirmation box get the same checkbox state.
                MainControl.SetPasswordControlReadonly(txtDownloadPassword, cbxDownloadPassword.Checked);
                MainControl.SetPasswordControlReadonly(txtDownloadPasswordConfirm, cbxDownloadPassword.Checked);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the cbxUploadPassword control.
        /// Sets the read-only state of the upload password and confirmation fields based on the checkbox state.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cbxUploadPassword_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MainControl.SetPasswordControlReadonly(txtUploadPassword, cbxUploadPassword.Checked);
                MainControl.SetPasswordControlReadonly(txtUploadPasswordConfirm, cbxUploadPassword.Checked);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CellValidating event of the dgvTagList control.
        /// Validates the specified Cell Value on the dgvTagList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellValidatingEventArgs" /> instance containing the event data.</param>
        private void dgvTagList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                MainControl.DgvTagListCellValidating(e);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CellValidated event of the dgvTagList control.
        /// Check Cell Value after validation the specified Cell Value on the dgvTagList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.</param>
        private void dgvTagList_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                MainControl.DgvTagListCellValidated(e);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CellPainting event of the DataGridView (dgtTagList) control.
        /// Enables or disables background colorings of the specified cell on the dgvTagList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellPaintingEventArgs" /> instance containing the event data.</param>
        private void dgvTagList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells have a row or column index of -1, and they are painted without
                // SetCellBackColor.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // Always true once the guard above has passed.
                if (e.ColumnIndex >= 0)
                {
                    MainControl.SetCellBackColor(e);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the EditingControlShowing event of the DataGridView control.
        /// Register or Remove the TextChanged event of the specified Cell who is displayed for editing on the dgvTagList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewEditingControlShowingEventArgs" /> instance containing the event data.</param>
        private void dgvTagList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Avoid exception that the cell is invalid in the Disposed event.
                if (dgvTagList.CurrentCell.RowIndex >= 0 && dgvTagList.CurrentCell.ColumnIndex >= 0)
                {
                    if (dgvTagList.CurrentCell.ColumnIndex == (int)TagListColumn.UID)
                    {
                        if (e.Control is DataGridViewTextBoxEditingControl tb)
                        {
                            // The editing control is detached before it is attached, so the
                            // handler stays attached at most once even when the same editing
                            // control is shown again.
                            tb.TextChanged -= colUID_TextChanged;
                            tb.TextChanged += colUID_TextChanged;
                        }
                    }
                    else if (dgvTagList.CurrentCell.ColumnIndex == (int)TagListColumn.MasterTag)
                    {
                        if (e.Control is DataGridViewComboBoxExEditingControl cmbExEditControl)
                        {
                            masterTagCombobox = cmbExEditControl;
                            // Attached without detaching first. dgvTagList_CellEndEdit detaches it
                            // and clears masterTagCombobox when the MASTERTAG edit ends, so the
                            // two methods must stay paired.
                            masterTagCombobox.SelectedIndexChanged += colMasterTag_SelectedIndexChanged;
                        }
                    }
                    else
                    {
                        // The grid can hand the same text box editing control to other columns.
                        // Detaching here keeps the UID input check from applying to them.
                        if (e.Control is DataGridViewTextBoxEditingControl tb)
                        {
                            tb.TextChanged -= colUID_TextChanged;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CellEndEdit event of the DataGridView (dgtTagList) control.
        /// If End Edit The Master Tag Column, Register the SelectedIndex Change event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.</param>
        private void dgvTagList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == (int)TagListColumn.MasterTag)
                {
                    // Null when no MASTERTAG editing control was captured in
                    // EditingControlShowing. In that case nothing is detached.
                    if (masterTagCombobox is { })
                    {
                        masterTagCombobox.SelectedIndexChanged -= colMasterTag_SelectedIndexChanged;
                        masterTagCombobox = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the dgvTagList UID Column.
        /// Restrict the max bytes can be input into the dgvTagList UID Column.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void colUID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler can still be attached while the text box edits another cell, so the
                // byte check only runs when the current cell is the UID column.
                if (dgvTagList.CurrentCell.ColumnIndex == (int)TagListColumn.UID)
                {
                    DialogHelper.Instance.TextBoxChanged(sender, false);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the colMasterTag DataGridView control.
        /// Refresh the Interlock column's Enable and the Register Mark's Read Only of the MasterTagSelectedIndex Row.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void colMasterTag_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var masterTagCell = (DataGridViewComboBoxExEditingControl)sender;
                // The row index comes from the editing control, not from CurrentCell.
                MainControl.MasterTagSelectedChanged(masterTagCell.SelectedIndex, ((DataGridViewComboBoxExEditingControl)sender).EditingControlRowIndex);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbLanguage control.
        /// Switch Language when refresh the visible language.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached while SwitchLanguage runs, so any SelectedIndexChanged
                // raised on cmbLanguage during the switch does not re-enter this method.
                cmbLanguage.SelectedIndexChanged -= cmbLanguage_SelectedIndexChanged;
                MainControl.SwitchLanguage();
                // Reattached only after SwitchLanguage returns. If SwitchLanguage throws, control
                // goes to the catch and this line is not reached.
                cmbLanguage.SelectedIndexChanged += cmbLanguage_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the FormClosing event of the MainForm control.
        /// Close Main Form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs" /> instance containing the event data.</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The form will not close while the monitor dialog is open.
                if (GlobalVariable.IsMonitorDialogOpend)
                {
                    e.Cancel = true;
                    return;
                }

                // A failed edit cancels the close, so the edit can be corrected or saved first.
                if (!MainControl.EndEdit(true))
                {
                    e.Cancel = true;
                }
                else
                {
                    // A false result from MainClose cancels the close and leaves the form open.
                    if (!MainControl.MainClose())
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Save the position and size of Main Form
                    string curDialogInfo = GlobalFunction.HoldPositionSize(this, true);
                    // Stored under the key "MainForm". An existing entry is overwritten and a
                    // missing one is added.
                    DialogHelper.Instance.MainSettingDC.DialogInfoList["MainForm"] = curDialogInfo;


                    // Runs after the position and size are put into MainSettingDC.
                    MainControl.SaveIniFile();
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the Click event of the mRFIDReset control.
        /// Reset current Tag Settings.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void mRFIDReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainControl.EndEdit(false))
                {
                    DialogHelper.Instance.ShowDialog(DialogType.Reset, null, null).Dispose();
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnItmSave control.
        /// Save current project to a file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnItmSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainControl.EndEdit(false))
                {
                    MainControl.SaveProject(false);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the Load event of the MainForm control.
        /// Do the stuff after Main Form loaded
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Update word text
                CommonLibrary.MultiLanguage.MultiLanguage.Instance.UpdateStrings(this, ttpMainForm);
                // Set Gui Data from dc.
                MainControl.SetGUIFromDC(true);

                // Subscribe Some Events.
                SubscribeEvents();

                // Runs after SetGUIFromDC and SubscribeEvents, so a project opened from the
                // command line finds the grid events already attached.
                string filePath = MainControl.CheckCommandLine(commandLineArguments);
                if (!string.IsNullOrEmpty(filePath))
                {
                    // Runs only when CheckCommandLine returns a non-empty path.
                    MainControl.OpenProject(filePath, false, false);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the DragDrop event of the MainForm control.
        /// Enabled to drag to project file to form to open project
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DragEventArgs" /> instance containing the event data.</param>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                MainControl.DragDropProject(e);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the DragEnter event of the MainForm control.
        /// When the form is fouced , then can drop a new form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DragEventArgs" /> instance containing the event data.</param>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // When the form cannot take focus, for example while it is disabled, drops are
                // refused.
                if (!CanFocus)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    // For data that is not a file drop, e.Effect is left as it was, so nothing is
                    // dropped.
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CellValueChanged event of the dgvTagList control.
        /// Do stuff after cell value changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.</param>

        private void dgvTagList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header cell has index -1. It is ignored here.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex == (int)TagListColumn.Enable)
                {
                    // A change in the ENABLEDISABLE column affects how rows are painted, so the
                    // whole grid is invalidated to raise CellPainting again.
                    dgvTagList.Invalidate(); // Invalidate publish paint event
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the sldRange control.
        /// Set communication RSSI for ReadingDistance for rfid With Wifi.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void sldRange_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Fix the error which the ReadingDistance is not valid in the monitor Continue mode
                DialogHelper.Instance.ProjectDC.ReaderSettingDC.ReadingDistance = 7 - sldRange.Value; // (rssi = - 60(near) ~ - 100(far)); 
                // ReadingDistance is set just above as 7 minus the slider value, so the scale runs
                // the other way from the slider: slider 2 stores 5, slider 6 stores 1. The refresh
                // runs after that assignment so it reads the new value.
                MainControl.RefreshRSSI();
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the sldReadTime control.
        /// Set Communication RSSI for Read Time for rfid With Wifi.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void sldReadTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Fix the error which the ReadTime is not valid in the monitor Continue mode
                DialogHelper.Instance.ProjectDC.ReaderSettingDC.ReadTime = (int) GlobalFunction.GetReadTime(sldReadTime.Value);
                // ReadTime is stored just above from GetReadTime(slider value) cast to int, and
                // the refresh runs after it so it sees the new value.
                MainControl.RefreshReadTime();
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CellPainting event of the dgvConnectSettings control.
        /// Enables or disables background colorings of he current cell when the current cell is chaned on the dgvConnectSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellPaintingEventArgs" /> instance containing the event data.</param>
        private void dgvConnectSettings_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                MainControl.SetSelectionBackColor(e);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the colCommunicationMode DataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void colCommunicationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = dgvConnectSettings.CurrentCell.RowIndex;
                int columnIndex = dgvConnectSettings.CurrentCell.ColumnIndex;

                if (MainControl.IsRefreshCommunicationType(rowIndex, columnIndex))
                {
                    // The arguments are passed column first, then row, which is the reverse of
                    // IsRefreshCommunicationType. The selected item of the combo box is cast to
                    // string.
                    MainControl.UpdateConnectionSetting(columnIndex, rowIndex, (string)((ComboBox)sender).SelectedItem);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the EditingControlShowing event of the dgvConnectSettings control.
        /// Register and Remove the colCommunicationMode SelectedindexChanged event
        /// on the dgvConnectSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewEditingControlShowingEventArgs" /> instance containing the event data.</param>
        private void dgvConnectSettings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                int rowIndex = dgvConnectSettings.CurrentCell.RowIndex;
                int columnIndex = dgvConnectSettings.CurrentCell.ColumnIndex;

                if (MainControl.IsRefreshCommunicationType(rowIndex, columnIndex))
                {
                    if (e.Control is DataGridViewComboBoxExEditingControl cmb)
                    {
                        // The handler is detached before it is attached, so the reused combo box
                        // editing control never carries it twice.
                        cmb.SelectedIndexChanged -= colCommunicationMode_SelectedIndexChanged;
                        cmb.SelectedIndexChanged += colCommunicationMode_SelectedIndexChanged;
                    }
                }
                else if (columnIndex == (int)ConnectionColumn.PortNo && !MainControl.IsRefreshCommunicationType(rowIndex, columnIndex))
                {
                    // For a PARTNO cell that does not refresh the communication type, the handler
                    // is detached so a combo box reused from another cell stops triggering it.
                    if (e.Control is DataGridViewComboBoxExEditingControl cmb)
                    {
                        cmb.SelectedIndexChanged -= colCommunicationMode_SelectedIndexChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the CellMouseEnter event of the dgvConnectSettings control.
        /// Set Access Time Tool tip when mouse Enter into
        /// the Access Control Column.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.</param>
        private void dgvConnectSettings_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                MainControl.SetTooltips(e);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the Click event of the splbtnDownloadAll control.
        /// Data Download with All tags.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void splbtnDownloadAll_Click(object sender, EventArgs e)
        {
            try
            {
                MainControl.DownloadAll();
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the Click event of the splbtnDownloadTag control.
        /// Data Download with Enable Tags
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void splbtnDownloadTag_Click(object sender, EventArgs e)
        {
            try
            {
                MainControl.DownloadTag();
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnMonitor control.
        /// Monitors the current event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                MainControl.Monitor();
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void dgvTagList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // While the monitor dialog is open, entering a cell neither changes the up/down
                // buttons nor the IME mode.
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || GlobalVariable.IsMonitorDialogOpend)
                {
                    return;
                }

                MainControl.EnableDisableUpDown();

                // IME Mode is restored if leave but is disable when enter, because the current cell is not editing state.
                dgvTagList.ImeMode = e.ColumnIndex == (int)TagListColumn.UID ? ImeMode.Disable : ImeMode.NoControl;
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void dgvTagList_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // Every cell left sets IME back to Disable. dgvTagList_CellEnter then sets it
                // again for the next cell: Disable on UID, NoControl elsewhere.
                dgvTagList.ImeMode = ImeMode.Disable;
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void chkSubNetMask_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The second argument tells the subnet mask checkbox (true) apart from the default
                // gateway checkbox (false), which share SetIPMaskCondition.
                MainControl.SetIPMaskCondition(chkSubNetMask.Checked, true);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void chkDefaultGateway_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MainControl.SetIPMaskCondition(chkDefaultGateway.Checked, false);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void txtRFIDName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The second argument is false here and for the UID column. The four password
                // boxes pass true.
                DialogHelper.Instance.TextBoxChanged(sender, false);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void txtDownloadPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DialogHelper.Instance.TextBoxChanged(sender, true);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void txtDownloadPasswordConfirm_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DialogHelper.Instance.TextBoxChanged(sender, true);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void txtUploadPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DialogHelper.Instance.TextBoxChanged(sender, true);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void txtUploadPasswordConfirm_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DialogHelper.Instance.TextBoxChanged(sender, true);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void colButton_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
            try
            {
                // Column 0 of the row is cast to bool. A null value leaves Enabled as it was set
                // for the previously painted row.
                if (sender is DataGridViewButtonXColumn buttXCol && dgvTagList[(int)TagListColumn.Enable, e.RowIndex].Value is { })
                {
                    // Enabled belongs to the whole column, so it is set again before each row is
                    // painted. That way each row's button follows its own column 0 value.
                    buttXCol.Enabled = (bool)dgvTagList[(int)TagListColumn.Enable, e.RowIndex].Value;
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        
        private void superTabControl_SelectedTabChanging(object sender, SuperTabStripSelectedTabChangingEventArgs e)
        {
            try
            {
                // While the monitor dialog is open, the tab cannot be switched.
                if (GlobalVariable.IsMonitorDialogOpend)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void CSVPanel_Refresh(object sender, EventArgs e)
        {
            try
            {
                // Repaints the tab control when the CSV panel raises its refresh.
                superTabControl.Refresh(); // fix bug that the super tab is not visible when csvPanel is enabled
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void dgvConnectSettings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Gives focus back to the active control once an edit in the connection grid ends.
                ActiveControl?.Focus();
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void cmbLockMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int selectedIndex = ((ComboBox)sender).SelectedIndex;

                // Passes the raw selected index, which is -1 when nothing is selected.
                MainControl.EnableDisableSecond(selectedIndex);
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void chkLED_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // ChkTurnOffRunning can only be changed while the LED checkbox is checked.
                ChkTurnOffRunning.Enabled = ((CheckBoxX)sender).Checked;
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void BtnFelicaLiteSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending grid edits must be committed first. The dialog is not shown if EndEdit
                // returns false.
                if (MainControl.EndEdit(false))
                {
                    // The dialog returned by ShowDialog is disposed as soon as it closes.
                    DialogHelper.Instance.ShowDialog(DialogType.FelicaLiteSettings, null, null).Dispose();
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void CbxICTagTypeF_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no try/catch of its own, unlike the handlers above.
            this.btnFelicaLiteSettings.Enabled = cbxICTagTypeF.Checked;

            // Every time the box is checked, the FeliCa settings are reset: block data storage is
            // turned off, name 1 is set to ID and name 2 to S_PAD0. Values
            // chosen earlier are overwritten.
            if (cbxICTagTypeF.Checked)
            {
                var readerDC = DialogHelper.Instance.ProjectDC.ReaderSettingDC;
                readerDC.UseStoreFeliCaBlockData = false;
                readerDC.FeliCaName1 = FeliCaName.ID;
                readerDC.FeliCaName2 = FeliCaName.S_PAD0;
            }
        }

        /// <summary>
        /// Sets the language keys of the grid columns.
        /// </summary>
        private void SetTagName()
        {
            colNumber.Tag = "RFID_NUMBER";
            colPortNo.Tag = "RFID_PART_NO";
            colCommunicationMode.Tag = "RFID_COMMUNICATION_MODE";
            // A tag is a language key, optionally followed by TXT= and TTP= parts separated by
            // semicolons.
            colAccessControl.Tag = "RFID_ACCESS_CONTROL;TXT=RFID_CONTROL;TTP=RFID_TTP_CONTROL";
            colAccessIPAddress.Tag = "RFID_ACCESS_IPADDRESS;TTP=RFID_TTP_IPADDRESS";
            colEnableDisable.Tag = "TAGLIST_ENABLE_DISABLE";
            colUID.Tag = "TAGLIST_UID";
            colField1.Tag = "TAGLIST_FIELD1";
            colField2.Tag = "TAGLIST_FIELD2";
            colAuthority.Tag = "TAGLIST_AUTHORITY;TTP=TAGLIST_AUTHORITY_TTP";
            colRFIDResetConfirm.Tag = "TAGLIST_RFID_RESET;TTP=TAGLIST_RFID_RESET_TTP";
            colParameter.Tag = "RFID_PARAMETER";
            colMasterTag.Tag = "TAGLIST_MASTER_TAG;TTP=TAGLIST_MASTER_TAG_TTP";
            colProtect.Tag = "TAGLIST_PROTECT_TAG;TTP=TAGLIST_PROTECT_TAG_TTP";
            // With automatic column generation off, only the columns defined at design time are
            // shown when data is bound.
            dgvTagList.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Subscribes the events of the grids and the dialog helper.
        /// </summary>
        private void SubscribeEvents()
        {
            // Every call adds another subscription, so this is meant to run once, from
            // MainForm_Load.
            dgvConnectSettings.CellClick += dgvConnectSettings_CellClick;
            dgvConnectSettings.CellValueChanged += dgvConnectSettings_CellValueChanged;
            dgvConnectSettings.CellMouseEnter += dgvConnectSettings_CellMouseEnter;
            dgvConnectSettings.CurrentCellChanged += dgvConnectSettings_CurrentCellChanged;
            dgvConnectSettings.CellBeginEdit += dgvConnectSettings_CellBeginEdit;
            dgvConnectSettings.KeyDown += dgv_KeyDown;
            dgvTagList.KeyDown += dgv_KeyDown;
            colButton.Click += colButton_Click;
            // DialogHelper.Instance now holds references to these MainControl methods for the rest
            // of the form's lifetime.
            DialogHelper.Instance.RefreshTagListForMonitor += MainControl.RefreshTagList;
            DialogHelper.Instance.UploadProjectForMonitor += MainControl.UploadForMonitor;
            DialogHelper.Instance.UpdateNameForTagListByUIDEvt += MainControl.UpdateNameForTagListByUID;
        }
    }
}
