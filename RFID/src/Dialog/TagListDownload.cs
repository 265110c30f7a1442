/*
 * Presents the reader list for a tag-list download, starts the download on a background task and
 * shows per-row progress and status while it runs. The rows are the items of tagDownloadList,
 * taken from the main settings and bound to the grid. CommunicationManager reports progress,
 * cancellation, errors, password prompts and scroll requests through events subscribed in the
 * constructor and removed in FormClosed; each handler marshals itself onto the UI thread with
 * Invoke. Cancelled and failed rows are tracked by IP address in cancelList and errorList, which
 * the progress column reads on every paint. isDownloading locks the editing controls and blocks
 * closing until the worker task calls EnableDisableDownloadMode(false).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.Communication;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.MultiLanguage;

namespace RFID.Dialog
{
    public partial class TagListDownload : Form
    {
        #region Variable
        /// <summary>
        /// The rows shown in the grid; the constructor replaces this empty list with the one from
        /// MainSettingDC. Grid row indices are used directly as indices into this list by delete,
        /// error handling and painting.
        /// </summary>
        private List<TagDownloadReaderInfoDC> tagDownloadList = new List<TagDownloadReaderInfoDC>();
        private BindingSource tagDownloadBindingSource = new BindingSource();
        /// <summary>
        /// Rebuilt in Load around tagDownloadList and used as the data source of
        /// tagDownloadBindingSource.
        /// </summary>
        private SortableBindingList<TagDownloadReaderInfoDC> sortableBindingList = new SortableBindingList<TagDownloadReaderInfoDC>();
        /// <summary>
        /// IP addresses of rows to paint as cancelled; filled by DownloadCancel, cleared at each
        /// Execute and pruned on delete.
        /// </summary>
        private List<string> cancelList = new List<string>();
        /// <summary>
        /// IP addresses of rows to paint as failed; DownloadError adds each address at most once.
        /// </summary>
        private List<string> errorList = new List<string>();
        /// <summary>
        /// True from the start of Execute until the worker task finishes; while it is set
        /// FormClosing refuses to close the form.
        /// </summary>
        private bool isDownloading = false;
        #endregion

        #region Constructor
        public TagListDownload()
        {
            InitializeComponent();
            // Subscribed here rather than in Load so the handlers are attached for the form's
            // whole life; FormClosed removes them.
            SubscribeEvents();
            tagDownloadList = DialogHelper.Instance.MainSettingDC.TagDownloadList;
        }
        #endregion

        #region Event Functions
        private void TagListDownload_Load(object sender, EventArgs e)
        {
            try
            {
                // Column tags are set first so they are in place when UpdateStrings processes the
                // form.
                SetTagName();
                MultiLanguage.Instance.UpdateStrings(this, null);
                // With auto-generation off, only the designer columns appear, each bound to its
                // DataPropertyName.
                dgvDownloadList.AutoGenerateColumns = false;
                sortableBindingList = new SortableBindingList<TagDownloadReaderInfoDC>(tagDownloadList);
                tagDownloadBindingSource.DataSource = sortableBindingList;
                dgvDownloadList.DataSource = tagDownloadBindingSource;
                tagDownloadBindingSource.AllowNew = true;
                // Restores the size and position saved under the "DownloadTag" key, or passes an
                // empty string when no entry exists yet; FormClosed writes the same key back.
                GlobalFunction.SetSizePosition(this, DialogHelper.Instance.MainSettingDC.DialogInfoList.ContainsKey("DownloadTag") ? DialogHelper.Instance.MainSettingDC.DialogInfoList["DownloadTag"] : string.Empty, true);
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using UnitList unitList = (UnitList)DialogHelper.Instance.ShowDialog(DialogType.RFIDUnitList, new object[] { tagDownloadList }, null);
                // Nothing changes when the unit list dialog returns no readers or a null list.
                if (unitList.SelectedReaderList != null && unitList.SelectedReaderList.Count > 0)
                {
                    tagDownloadList.AddRange(DialogHelper.Instance.ReaderInfo2TagDownloadReaderInfo(unitList.SelectedReaderList, true));
                    RefreshRFIDList();
                    // After the append the new readers are at the end, so the last index selects
                    // and scrolls to the most recently added row; for example, 3 existing rows
                    // plus 2 added gives index 4.
                    int index = tagDownloadList.Count - 1;
                    dgvDownloadList.CurrentCell = dgvDownloadList[0, index];
                    dgvDownloadList.FirstDisplayedCell = dgvDownloadList[0, index];
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens with no current cell, so an empty grid is left alone.
                if (dgvDownloadList.CurrentCell != null)
                {
                    int rowIndex = dgvDownloadList.CurrentCell.RowIndex;
                    string readerIp = tagDownloadList[rowIndex].IpAddress;
                    tagDownloadList.RemoveAt(rowIndex);
                    // Status entries are keyed by IP address; because of the else, when the
                    // address is in cancelList only that list is pruned.
                    if (cancelList.Contains(readerIp))
                    {
                        cancelList.Remove(readerIp);
                    }
                    else if (errorList.Contains(readerIp))
                    {
                        errorList.Remove(readerIp);
                    }
                    RefreshRFIDList();
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only requests cancellation; the download controls are restored when
                // DownloadOnlyTag returns on the worker task.
                CommunicationManager.Instance.CancelDownload();
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Runs on the background task; the casts must follow the order of the datas array
            // built below: project, IP list, port list, index list, message callback.
            Action<object> action = (object args) =>
            {
                object[] datas = (object[])args;
                CommunicationManager.Instance.DownloadOnlyTag((ProjectDC)datas[0], (List<string>)datas[1], (List<string>)datas[2], (List<int>)datas[3], (Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult>)datas[4]);
                // Reached after DownloadOnlyTag returns, on the worker thread, so
                // EnableDisableDownloadMode marshals itself to the UI thread.
                EnableDisableDownloadMode(false);
            };

            // Lets the communication layer show message boxes owned by this form.
            Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> showMessageDel = (string message, MessageBoxButtons type, MessageBoxIcon icon) =>
            {
                return DialogHelper.Instance.ShowMessage(this, message, type, icon);
            };
            try
            {
                // Progress is zeroed and the grid refreshed before the adapter check, so a run
                // that stops there still shows cleared bars.
                ClearProgress();
                RefreshRFIDList();
                if (!DialogHelper.Instance.IsSelectedAdapterAlive()) return;

                // Status from the previous run is dropped so the painter no longer shows old
                // cancel or fail text.
                errorList.Clear();
                cancelList.Clear();
                List<string> ipAddressList = new List<string>();
                List<string> portList = new List<string>();
                List<int> indexList = new List<int>();
                int index = 0;
                // The controls are locked before the selection is read, so the check boxes cannot
                // change while the lists are built.
                EnableDisableDownloadMode(true);

                // Builds three parallel lists for the selected rows, with each row's position in
                // tagDownloadList; for 4 rows with rows 0 and 2 selected, the IP and port lists
                // hold those two readers and indexList is [0, 2].
                foreach (TagDownloadReaderInfoDC tagDownloadReaderInfo in tagDownloadList)
                {
                    if (tagDownloadReaderInfo.IsSelect)
                    {
                        ipAddressList.Add(tagDownloadReaderInfo.IpAddress);
                        portList.Add(tagDownloadReaderInfo.PortNo);
                        indexList.Add(index);
                    }
                    index++;
                }

                if (ipAddressList.Count > 0)
                {
                    object[] datas = { DialogHelper.Instance.ProjectDC, ipAddressList, portList, indexList, showMessageDel };
                    // The task is created and started explicitly, so the click handler returns at
                    // once and the UI stays responsive during the download.
                    Task task = new Task(action, datas);
                    task.Start();
                }
                else
                {
                    // With no row selected nothing is started, so download mode is left again at
                    // once.
                    EnableDisableDownloadMode(false);
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
                // Unlocks the controls so a failure during setup does not leave the form stuck in
                // download mode.
                EnableDisableDownloadMode(false);
            }
        }

        private void progressbar_BeforeCellPaint(object sender, DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs e)
        {
            try
            {
                // The sender is the column, not the cell. Its Text and ColorTable are set again
                // for each row just before it paints, so both are reset first and one row's
                // status text and Error colour do not carry over to the next.
                DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn progressbar = sender as DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn;
                if (progressbar != null)
                {
                    progressbar.Text = string.Empty;
                    progressbar.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Normal;
                    // A full bar shows the completed text whatever the status lists contain;
                    // otherwise cancel is checked before error, so a row in both lists shows as
                    // cancelled.
                    if (progressbar.Value == 100)
                    {
                        progressbar.Text = MultiLanguage.Instance.GetText("DOWNLOAD_TAG_COMPLETED");
                    }
                    else
                    {
                        // The paint event's row index is used directly as the index into
                        // tagDownloadList.
                        string ipAddress = tagDownloadList[e.RowIndex].IpAddress;
                        if (cancelList.Contains(ipAddress))
                        {
                            progressbar.Text = MultiLanguage.Instance.GetText("DOWNLOAD_TAG_CANCEL");
                            // A cancelled row is drawn with the Paused colour and a failed row with
                            // the Error colour.
                            progressbar.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Paused;
                        }
                        else if (errorList.Contains(ipAddress))
                        {
                            progressbar.Text = MultiLanguage.Instance.GetText("DOWNLOAD_TAG_FAIL");
                            progressbar.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Error;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Progress callback from CommunicationManager; index is used as the grid row and value as
        /// that row's progress.
        /// </summary>
        private void TagListDownloadProgressChange(int index, int value)
        {
            try
            {
                // On a non-UI thread the method re-invokes itself through Invoke, which blocks the
                // caller until the UI thread has written the value.
                if (InvokeRequired)
                {
                    CommunicationManager.TagListDownloadProgressControl del = new CommunicationManager.TagListDownloadProgressControl(TagListDownloadProgressChange);
                    Invoke(del, index, value);
                }
                else if (dgvDownloadList.RowCount > 0)
                {
                    // Column 4 is colProgress by the designer's column order; only an empty grid
                    // is guarded against, and any other bad index raises an exception that is
                    // logged.
                    dgvDownloadList[4, index].Value = value;
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Marks every row at or after rowIndex that is still checked as cancelled; with rows 0, 2
        /// and 3 checked and rowIndex 2, the addresses of rows 2 and 3 are added.
        /// </summary>
        private void DownloadCancel(int rowIndex)
        {
            try
            {
                if (InvokeRequired)
                {
                    CommunicationManager.DownloadCancel del = new CommunicationManager.DownloadCancel(DownloadCancel);
                    Invoke(del, rowIndex);
                }
                else
                {
                    for (int row = 0; row < dgvDownloadList.RowCount; row++)
                    {
                        // Column 0 is the check box column; a null cell value fails the bool cast
                        // and the exception is logged.
                        if (row >= rowIndex && dgvDownloadList[0, row] != null && (bool)dgvDownloadList[0, row].Value)
                        {
                            // Column 2 is colIPAddress, so the address is read from the grid cell
                            // rather than from tagDownloadList.
                            cancelList.Add(dgvDownloadList[2, row].Value.ToString());
                            dgvDownloadList.Invalidate();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Records a failed reader by the IP address of the given row and repaints so the progress
        /// column shows the fail text.
        /// </summary>
        private void DownloadError(int rowIndex)
        {
            try
            {
                if (InvokeRequired)
                {
                    CommunicationManager.DownloadError del = new CommunicationManager.DownloadError(DownloadError);
                    Invoke(del, rowIndex);
                }
                else
                {
                    string ipAddress = tagDownloadList[rowIndex].IpAddress;
                    if (!errorList.Contains(ipAddress))
                    {
                        errorList.Add(ipAddress);
                        dgvDownloadList.Invalidate();
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void dgvDownloadList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report -1 indexes and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // Only the check box column affects whether Execute is available: it is enabled
                // when at least one item is selected.
                if (e.ColumnIndex == 0)
                {
                    btnExecute.Enabled = tagDownloadList.Where(dc => dc.IsSelect).Count() > 0;
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void TagListDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnsubscribeEvents();
                // Saves the current size and position so the next Load can restore them.
                DialogHelper.Instance.MainSettingDC.DialogInfoList["DownloadTag"] = GlobalFunction.HoldPositionSize(this, true);
                // Zeroes the progress values held in the list items when the dialog closes.
                ClearProgress();
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void dgvDownloadList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Add stays enabled only while the row count is below the batch limit; Execute
                // needs at least one selected item.
                btnAdd.Enabled = EnableDisableAddButton();
                btnExecute.Enabled = tagDownloadList.Where(dc => dc.IsSelect).Count() > 0;
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void dgvDownloadList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                btnAdd.Enabled = EnableDisableAddButton();
                btnExecute.Enabled = tagDownloadList.Where(dc => dc.IsSelect).Count() > 0;
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// Called from the communication layer, possibly off the UI thread, to show the password
        /// dialog; returns the dialog's result, or an empty string if showing it throws.
        /// </summary>
        private string ShowPasswordComfirmDialog(string password)
        {
            string passwordComfirm = string.Empty;

            try
            {
                if (InvokeRequired)
                {
                    CommunicationManager.ShowConfirmDialog del = new CommunicationManager.ShowConfirmDialog(ShowPasswordComfirmDialog);
                    // Invoke returns the value of the marshalled call, which is cast back to the
                    // dialog's result.
                    passwordComfirm = (string)Invoke(del, password);
                }
                else
                {
                    passwordComfirm = DialogHelper.Instance.ShowPasswordDialog(password, this);
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }

            return passwordComfirm;
        }
        #endregion

        #region UI Handle

        private void TagListDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (isDownloading)
                {
                    // Closing is refused while a download runs, so the event handlers and the list
                    // stay in place until the worker task finishes.
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies the header check box state to every item, then refreshes the binding so
                // the grid shows the new values.
                bool value = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
                foreach (TagDownloadReaderInfoDC tagDownloadReaderInfo in tagDownloadList)
                {
                    tagDownloadReaderInfo.IsSelect = value;
                }
                RefreshRFIDList();
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }
        #endregion

        /// <summary>
        /// Scrolls the grid to the row currently being processed during a download.
        /// </summary>
        private void MoveScrollBar(int index)
        {
            try
            {
                if (InvokeRequired)
                {
                    CommunicationManager.MoveScrollBar del = new CommunicationManager.MoveScrollBar(MoveScrollBar);
                    Invoke(del, index);
                }
                else
                {
                    // The grid is disabled in download mode, so it is enabled briefly to move the
                    // current cell and then disabled again.
                    dgvDownloadList.Enabled = true;
                    // A visible height below the row template height means the row is cut off or
                    // off screen, so it is scrolled to the top; a fully visible row is left where
                    // it is.
                    if (dgvDownloadList.GetRowDisplayRectangle(index, true).Height < dgvDownloadList.RowTemplate.Height)
                    {
                        dgvDownloadList.FirstDisplayedScrollingRowIndex = index;
                    }
                    dgvDownloadList.CurrentCell = dgvDownloadList[0, index];
                    dgvDownloadList.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Switches between download mode and edit mode, re-invoking itself on the UI thread when
        /// called from the worker task.
        /// </summary>
        private void EnableDisableDownloadMode(bool isWorking)
        {
            if (this.InvokeRequired)
            {
                SetControlState del = EnableDisableDownloadMode;
                this.Invoke(del, isWorking);
            }
            else
            {
                isDownloading = isWorking;
                btnExecute.Enabled = !isWorking;
                btnCancel.Enabled = isWorking;
                // Even outside download mode Add remains subject to the batch limit.
                btnAdd.Enabled = !isWorking && EnableDisableAddButton();
                btnDelete.Enabled = !isWorking;
                dgvDownloadList.Enabled = !isWorking;
                chkSelectAll.Enabled = !isWorking;
            }
        }

        private void RefreshRFIDList()
        {
            // Passing false tells the binding source only item values changed, so the grid
            // re-reads them without rebuilding its columns.
            tagDownloadBindingSource.ResetBindings(false);
            dgvDownloadList.Refresh();
        }

        /// <summary>
        /// Assigns the text keys for the column headers that MultiLanguage uses to translate them.
        /// </summary>
        private void SetTagName()
        {
            colName.Tag = "DOWNLOAD_TAG_NAME";
            colIPAddress.Tag = "DOWNLOAD_TAG_IPADDRESS";
            colPortNo.Tag = "DOWNLOAD_TAG_PORTNO";
            colProgress.Tag = "DOWNLOAD_TAG_PROGRESS";
        }

        private void SubscribeEvents()
        {
            // Each handler is removed before it is added, so calling this again does not attach
            // the same handler twice; delegates with the same target and method compare equal.
            CommunicationManager.Instance.TagListDownloadProgressControlEvent -= new CommunicationManager.TagListDownloadProgressControl(TagListDownloadProgressChange);
            CommunicationManager.Instance.TagListDownloadProgressControlEvent += new CommunicationManager.TagListDownloadProgressControl(TagListDownloadProgressChange);
            CommunicationManager.Instance.DownloadCancelEvent -= new CommunicationManager.DownloadCancel(DownloadCancel);
            CommunicationManager.Instance.DownloadCancelEvent += new CommunicationManager.DownloadCancel(DownloadCancel);
            CommunicationManager.Instance.DownloadErrorEvent -= new CommunicationManager.DownloadError(DownloadError);
            CommunicationManager.Instance.DownloadErrorEvent += new CommunicationManager.DownloadError(DownloadError);
            CommunicationManager.Instance.ShowPasswordDialog -= new CommunicationManager.ShowConfirmDialog(ShowPasswordComfirmDialog);
            CommunicationManager.Instance.ShowPasswordDialog += new CommunicationManager.ShowConfirmDialog(ShowPasswordComfirmDialog);
            CommunicationManager.Instance.MoveScrollBarEvent -= new CommunicationManager.MoveScrollBar(MoveScrollBar);
            CommunicationManager.Instance.MoveScrollBarEvent += new CommunicationManager.MoveScrollBar(MoveScrollBar);
        }

        private void UnsubscribeEvents()
        {
            CommunicationManager.Instance.TagListDownloadProgressControlEvent -= new CommunicationManager.TagListDownloadProgressControl(TagListDownloadProgressChange);
            CommunicationManager.Instance.DownloadCancelEvent -= new CommunicationManager.DownloadCancel(DownloadCancel);
            CommunicationManager.Instance.DownloadErrorEvent -= new CommunicationManager.DownloadError(DownloadError);
            CommunicationManager.Instance.ShowPasswordDialog -= new CommunicationManager.ShowConfirmDialog(ShowPasswordComfirmDialog);
            CommunicationManager.Instance.MoveScrollBarEvent -= new CommunicationManager.MoveScrollBar(MoveScrollBar);
        }

        /// <summary>
        /// Sets every item's progress back to 0 and resets the column colour to Normal.
        /// </summary>
        private void ClearProgress()
        {
            foreach (TagDownloadReaderInfoDC tagDownloadReaderInfo in tagDownloadList)
            {
                tagDownloadReaderInfo.DownloadProgress = 0;
            }
            colProgress.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Normal;
        }

        /// <summary>
        /// For example, with a batch limit of 10 the button is disabled once the grid holds 10
        /// rows.
        /// </summary>
        private bool EnableDisableAddButton()
        {
            return dgvDownloadList.RowCount < GlobalVariable.MaxTagListBatchCount;
        }
    }
}
