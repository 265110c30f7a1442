/*
 * Lets the user edit the reader list held in the main settings through a grid bound to that same
 * list, and pick readers from it. Add appends a blank row, Delete removes the selected rows, and
 * Find runs a UDP search on a BackgroundWorker while a timer spins a progress control. The worker
 * reports progress 1 so its results are merged on the UI thread in ProgressChanged.
 * RunWorkerCompleted then releases the worker, which lets Find start again. Because readerList is
 * changed directly, each change is followed by RefreshRFIDList so the grid shows it. Select checks
 * the chosen rows against the batch list, fills SelectedReaderList and closes the dialog.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.MultiLanguage;

#endregion

namespace RFID.Dialog;

/// <summary>
/// Dialog that edits the saved reader list in a grid and returns the chosen rows in
/// SelectedReaderList. When a batch list is passed in, the selection is checked against that list.
/// </summary>
public class UnitList : Form
{
	/// <summary>
	/// Grid row indexes are used directly as indexes into this list, so the grid must keep the
	/// list's order. The columns are not sortable, which keeps the two in the same order.
	/// </summary>
	private List<ReaderInfoDC> readerList;

	/// <summary>
	/// Readers already in the caller's batch, or null when the dialog is opened for a single pick.
	/// </summary>
	private List<TagDownloadReaderInfoDC> checkList;

	/// <summary>
	/// A new timer is created for each search, drives the spinner, and is stopped by the worker
	/// when the search ends.
	/// </summary>
	private Timer timer;

	/// <summary>
	/// Step counter copied into the spinner's value on each tick. It is reset to 0 when the spinner
	/// wraps and when the worker completes.
	/// </summary>
	private int circularProcess;

	/// <summary>
	/// Non-null while a search is running. btnFind treats it as the busy flag, and
	/// RunWorkerCompleted sets it back to null.
	/// </summary>
	private BackgroundWorker backGroundWorker;

	private BindingSource unitListBindingSource = new BindingSource();

	public List<ReaderInfoDC> SelectedReaderList;

	/// <summary>
	/// Written on the worker thread in DoWork and read on the UI thread in ProgressChanged.
	/// </summary>
	private List<ReaderInfoDC> udpSearchList = new List<ReaderInfoDC>();

	/// <summary>
	/// Candidate ports handed to GetUDPPortNo, which returns a negative number when none can be
	/// used.
	/// </summary>
	private List<int> portNoList = new List<int>();

	private IContainer components;

	private DevComponents.DotNetBar.Controls.DataGridViewX dgvRFIDList;

	private DevComponents.DotNetBar.ButtonX btnFind;

	private DevComponents.DotNetBar.ButtonX btnAdd;

	private DevComponents.DotNetBar.ButtonX btnDelete;

	private DevComponents.DotNetBar.ButtonX btnSelect;

	private DevComponents.DotNetBar.Controls.CircularProgress circularProgress;

	private DataGridViewTextBoxColumn colName;

	private DevComponents.DotNetBar.Controls.DataGridViewIpAddressInputColumn colIPAddress;

	private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colPortNo;

	/// <summary>
	/// list is the caller's current batch of readers, or null for a single pick.
	/// </summary>
	public UnitList(List<TagDownloadReaderInfoDC> list)
	{
		InitializeComponent();
		// This is the settings list itself, not a copy, so grid edits, deletes and search results
		// change the saved settings directly.
		readerList = DialogHelper.Instance.MainSettingDC.RFIDReaderList;
		SelectedReaderList = new List<ReaderInfoDC>();
		checkList = list;
		// Multi-row selection is allowed only in batch mode. With a null list, one row is picked
		// and the address, duplicate and size checks are skipped.
		dgvRFIDList.MultiSelect = list != null;
	}

	/// <summary>
	/// Each handler in this form catches and logs its own exceptions, so a failure leaves the
	/// dialog open rather than throwing. SetTagName runs before UpdateStrings, so the column tags
	/// are set when the form's strings are updated.
	/// </summary>
	private void UnitList_Load(object sender, EventArgs e)
	{
		try
		{
			SetTagName();
			MultiLanguage.Instance.UpdateStrings(this, null);
			circularProgress.Visible = false;
			circularProgress.SendToBack();
			// Only the three designer columns show, each bound through its DataPropertyName.
			dgvRFIDList.AutoGenerateColumns = false;
			unitListBindingSource.DataSource = readerList;
			dgvRFIDList.DataSource = unitListBindingSource;
			unitListBindingSource.AllowNew = true;
			// With no saved layout under "UnitList", an empty string is passed. The same key is
			// written on close.
			GlobalFunction.SetSizePosition(this, DialogHelper.Instance.MainSettingDC.DialogInfoList.ContainsKey("UnitList") ? DialogHelper.Instance.MainSettingDC.DialogInfoList["UnitList"] : string.Empty, true);
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Saves the layout under the same "UnitList" key that Load reads.
	/// </summary>
	private void UnitList_FormClosed(object sender, FormClosedEventArgs e)
	{
		try
		{
			DialogHelper.Instance.MainSettingDC.DialogInfoList["UnitList"] = GlobalFunction.HoldPositionSize(this, true);
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	private void btnFind_Click(object sender, EventArgs e)
	{
		try
		{
			// A search still running is left to finish.
			if (backGroundWorker == null && DialogHelper.Instance.IsSelectedAdapterAlive())
			{
				StartProgressCounting();
				dgvRFIDList.Focus();
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// When the list is already at the size limit, a message is shown and no row is added.
	/// </summary>
	private void btnAdd_Click(object sender, EventArgs e)
	{
		try
		{
			AddRowFromData();
			dgvRFIDList.Focus();
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// The formatted text is checked, so a duplicate is caught before the value is committed to the
	/// list.
	/// </summary>
	private void dgvRFIDList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
	{
		try
		{
			// Column 1 is the address column. Cancelling keeps the cell in edit mode until its
			// address is unique.
			if (dgvRFIDList.CurrentCell.IsInEditMode && e.ColumnIndex == 1 && !IsAddressValid(e.FormattedValue.ToString(), e.RowIndex))
			{
				e.Cancel = true;
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Several selected cells can lie in one row, so each row index is collected only once.
	/// </summary>
	private void btnDelete_Click(object sender, EventArgs e)
	{
		try
		{
			if (dgvRFIDList.SelectedCells.Count > 0)
			{
				List<int> rowIndexes = new List<int>();
				for (int i = 0; i < dgvRFIDList.SelectedCells.Count; i++)
				{
					if (!rowIndexes.Contains(dgvRFIDList.SelectedCells[i].RowIndex))
					{
						rowIndexes.Add(dgvRFIDList.SelectedCells[i].RowIndex);
					}
				}
				// Rows are removed from the highest index down so earlier removals don't shift
				// later ones. For selected rows 1 and 3, removing 1 first would move row 3 to
				// index 2.
				rowIndexes.Sort();
				for (int i = rowIndexes.Count - 1; i >= 0; i--)
				{
					dgvRFIDList.Rows.RemoveAt(rowIndexes[i]);
					// The binding is reset after every single removal, not only once at the end.
					RefreshRFIDList();
				}
				dgvRFIDList.Focus();
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// In single-pick mode MultiSelect is off, but several cells of one row can still be selected.
	/// They collapse to one row, which is added without any checks.
	/// </summary>
	private void btnSelect_Click(object sender, EventArgs e)
	{
		try
		{
			List<int> rowIndexes = new List<int>();
			SelectedReaderList = new List<ReaderInfoDC>();
			if (dgvRFIDList.SelectedCells.Count > 0)
			{
				for (int i = 0; i < dgvRFIDList.SelectedCells.Count; i++)
				{
					// This grid row index is used directly as the index into readerList.
					int rowIndex = dgvRFIDList.SelectedCells[i].RowIndex;
					if (!rowIndexes.Contains(rowIndex))
					{
						rowIndexes.Add(rowIndex);
						if (checkList != null)
						{
							// Any rejected row clears the whole selection and leaves the dialog
							// open, so the caller never gets a partial list.
							if (string.IsNullOrEmpty(readerList[rowIndex].IpAddress))
							{
								MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_43"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SelectedReaderList = new List<ReaderInfoDC>();
								return;
							}
							// The address strings are compared exactly, so a reader already in the
							// batch is rejected even if only its name differs.
							if (checkList.Where((TagDownloadReaderInfoDC info) => info.IpAddress == readerList[rowIndex].IpAddress).Count() > 0)
							{
								MessageBox.Show(string.Format(MultiLanguage.Instance.GetText("MESSAGE_20"), readerList[rowIndex].IpAddress), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SelectedReaderList = new List<ReaderInfoDC>();
								return;
							}
						}
						// This check runs before the row is added, so the total can reach the
						// limit but not exceed it. With a limit of 10 and 9 already in the batch,
						// one row passes and the next is rejected.
						if (checkList != null && checkList.Count + SelectedReaderList.Count >= GlobalVariable.MaxTagListBatchCount)
						{
							MessageBox.Show(string.Format(MultiLanguage.Instance.GetText("MESSAGE_10"), GlobalVariable.MaxTagListBatchCount), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							SelectedReaderList = new List<ReaderInfoDC>();
							return;
						}
						SelectedReaderList.Add(readerList[rowIndex]);
					}
				}
				// This is reached only when every selected row has passed.
				Close();
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Without this, the drop-down needs one click to select the cell and another to open it.
	/// </summary>
	private void dgvRFIDList_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		try
		{
			// Column 2 is the port drop-down. Starting the edit here opens it on a single click.
			if (!dgvRFIDList.IsCurrentCellInEditMode && e.ColumnIndex == 2)
			{
				dgvRFIDList.BeginEdit(selectAll: false);
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Delete and Select start disabled in the designer, and these two handlers keep them tied to
	/// whether any rows exist.
	/// </summary>
	private void dgvRFIDList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
	{
		try
		{
			if (dgvRFIDList.RowCount == 0)
			{
				btnDelete.Enabled = false;
				btnSelect.Enabled = false;
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	private void dgvRFIDList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
	{
		try
		{
			if (dgvRFIDList.RowCount > 0)
			{
				btnDelete.Enabled = true;
				btnSelect.Enabled = true;
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Column 0 is the name column.
	/// </summary>
	private void dgvRFIDList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
	{
		try
		{
			if (dgvRFIDList.CurrentCell.ColumnIndex == 0 && dgvRFIDList.CurrentCell.RowIndex >= 0 && e.Control is DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl)
			{
				// The editing control is reused between edits. Removing the handler first keeps it
				// from being attached twice.
				dataGridViewTextBoxEditingControl.TextChanged -= colName_TextChanged;
				dataGridViewTextBoxEditingControl.TextChanged += colName_TextChanged;
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Each text change in the name editor is forwarded to the shared text-box handler.
	/// </summary>
	private void colName_TextChanged(object sender, EventArgs e)
	{
		try
		{
			if (dgvRFIDList.CurrentCell.ColumnIndex == 0)
			{
				DialogHelper.Instance.TextBoxChanged(sender, false);
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Runs on the UI thread every 10 ms. Value follows the counter up to Maximum, and the next
	/// tick resets both to 0.
	/// </summary>
	private void timer_Tick(object sender, EventArgs e)
	{
		try
		{
			circularProcess++;
			// The spinner wraps back to 0 once it reaches its maximum, so it cycles until the
			// search ends.
			if (circularProgress.Value < circularProgress.Maximum)
			{
				circularProgress.Value = circularProcess;
			}
			else
			{
				circularProgress.Value = 0;
				circularProcess = 0;
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Runs on the worker thread, so it does not touch the grid. Results are left in udpSearchList
	/// for ProgressChanged.
	/// </summary>
	private void BackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		try
		{
			// A negative result means no usable port was found, and no search is made.
			int portNo = DialogHelper.Instance.GetUDPPortNo(portNoList);
			if (portNo >= 0)
			{
				udpSearchList = DialogHelper.Instance.FindUDPResult(new List<object> { portNo });
			}
			else
			{
				MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_44"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
		finally
		{
			// Also after a failed search, so the spinner stops and is hidden.
			timer.Stop();
			if (backGroundWorker != null)
			{
				// Progress value 1 is the signal that ProgressChanged waits for to merge the
				// results on the UI thread.
				backGroundWorker.ReportProgress(1);
			}
		}
	}

	/// <summary>
	/// Runs on the UI thread, where it is safe to change readerList and the grid.
	/// </summary>
	private void BackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		try
		{
			if (backGroundWorker != null && e.ProgressPercentage == 1)
			{
				circularProgress.SendToBack();
				circularProgress.Visible = false;
				if (udpSearchList != null && udpSearchList.Count > 0)
				{
					for (int i = 0; i < udpSearchList.Count; i++)
					{
						// A found reader whose address is already listed replaces that entry but
						// keeps its port. The old entry is removed first, so the size limit can't
						// block it, and the new entry moves to the end.
						ReaderInfoDC readerInfoDC = readerList.Where((ReaderInfoDC readerinfo) => readerinfo.IpAddress == udpSearchList[i].IpAddress).FirstOrDefault();
						if (readerInfoDC != null)
						{
							udpSearchList[i].PortNo = readerInfoDC.PortNo;
							readerList.Remove(readerInfoDC);
							AddRowFromData(udpSearchList[i]);
						}
						else if (!AddRowFromData(udpSearchList[i]))
						{
							// A new reader hit the size limit, so the rest of the results are
							// dropped.
							break;
						}
					}
					// Search rows are added without a refresh, so one refresh here covers them
					// all.
					RefreshRFIDList(isFocus2Last: true);
				}
			}
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
	}

	/// <summary>
	/// Runs after DoWork's finally block and after ProgressChanged has been raised.
	/// </summary>
	private void BackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		try
		{
			circularProcess = 0;
			circularProgress.Value = 0;
		}
		catch (Exception ex)
		{
			ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
		}
		finally
		{
			// The finished worker is released; none left means no search is running.
			if (backGroundWorker != null)
			{
				backGroundWorker.Dispose();
				backGroundWorker = null;
			}
		}
	}

	/// <summary>
	/// Calling ResetBindings makes the grid read the list again. This is needed because readerList
	/// is changed directly and not through the binding source.
	/// </summary>
	private void RefreshRFIDList(bool isFocus2Last = false)
	{
		unitListBindingSource.ResetBindings(metadataChanged: false);
		dgvRFIDList.Refresh();
		if (isFocus2Last)
		{
			// The list must not be empty, because index -1 would throw.
			int index = readerList.Count - 1;
			dgvRFIDList.CurrentCell = dgvRFIDList[0, index];
			dgvRFIDList.FirstDisplayedCell = dgvRFIDList[0, index];
		}
	}

	private bool IsAddressValid(string addressData, int modifiedRow)
	{
		bool result = true;
		if (!string.IsNullOrEmpty(addressData))
		{
			for (int i = 0; i < dgvRFIDList.RowCount; i++)
			{
				// The row being edited and rows with a blank address are skipped, so blank rows
				// never count as duplicates.
				if (modifiedRow != i && dgvRFIDList[1, i].Value != null && !string.Equals(dgvRFIDList[1, i].Value.ToString(), string.Empty) && string.Equals(addressData, dgvRFIDList[1, i].Value.ToString()))
				{
					MessageBox.Show(string.Format(MultiLanguage.Instance.GetText("MESSAGE_20"), addressData), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					result = false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Returns true when a row was added. If the limit is 10 and the list already has 10 entries,
	/// the message is shown, nothing is added, and the search merge stops on that false.
	/// </summary>
	private bool AddRowFromData(ReaderInfoDC info = null)
	{
		bool result = false;
		// The same limit applies to the saved list and to a batch.
		if (readerList.Count >= GlobalVariable.MaxTagListBatchCount)
		{
			MessageBox.Show(string.Format(MultiLanguage.Instance.GetText("MESSAGE_10"), GlobalVariable.MaxTagListBatchCount), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		else
		{
			if (info == null)
			{
				// "2101" matches the first entry of the port column's drop-down.
				readerList.Add(new ReaderInfoDC(string.Empty, string.Empty, CommunicationConstants.Port2101, string.Empty));
				// Only a blank row refreshes here. Rows added from a search wait for the caller's
				// refresh.
				RefreshRFIDList(isFocus2Last: true);
			}
			else
			{
				readerList.Add(info);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// These tags are the text keys that UpdateStrings uses for the column headers.
	/// </summary>
	private void SetTagName()
	{
		colName.Tag = "UNITLIST_NAME";
		colIPAddress.Tag = "UNITLIST_IPADDRESS";
		colPortNo.Tag = "UNITLIST_PORTNO";
	}

	/// <summary>
	/// The timer and spinner are started before the worker, so the spinner is already running when
	/// the search begins. Both the timer and the worker are new objects, so the -= before each +=
	/// removes nothing. Without WorkerReportsProgress, the ReportProgress call in DoWork would
	/// throw.
	/// </summary>
	private void StartProgressCounting()
	{
		// The port list is rebuilt from the constants on each search.
		portNoList = new List<int>();
		portNoList.AddRange(CommunicationConstants.UDPPort);
		timer = new Timer();
		// A 10 ms tick moves the spinner one step.
		timer.Interval = 10;
		timer.Tick -= timer_Tick;
		timer.Tick += timer_Tick;
		timer.Start();
		circularProgress.BringToFront();
		circularProgress.Visible = true;
		backGroundWorker = new BackgroundWorker();
		backGroundWorker.WorkerReportsProgress = true;
		backGroundWorker.WorkerSupportsCancellation = false;
		backGroundWorker.DoWork -= BackGroundWorker_DoWork;
		backGroundWorker.ProgressChanged -= BackGroundWorker_ProgressChanged;
		backGroundWorker.RunWorkerCompleted -= BackGroundWorker_RunWorkerCompleted;
		backGroundWorker.DoWork += BackGroundWorker_DoWork;
		backGroundWorker.ProgressChanged += BackGroundWorker_ProgressChanged;
		backGroundWorker.RunWorkerCompleted += BackGroundWorker_RunWorkerCompleted;
		backGroundWorker.RunWorkerAsync();
	}

	/// <summary>
	/// The designer components are disposed here. The worker is disposed separately, in
	/// RunWorkerCompleted.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The handlers refer to columns 0, 1 and 2 by index, so they depend on the column order set
	/// here: name, address, port. The spinner is a child of the grid and fills it, so showing it
	/// covers the rows during a search. Users cannot add or delete rows directly in the grid, so
	/// rows change only through the buttons and the search.
	/// </summary>
	private void InitializeComponent()
	{
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(UnitList));
		this.dgvRFIDList = new DevComponents.DotNetBar.Controls.DataGridViewX();
		this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colIPAddress = new DevComponents.DotNetBar.Controls.DataGridViewIpAddressInputColumn();
		this.colPortNo = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
		this.circularProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
		this.btnFind = new DevComponents.DotNetBar.ButtonX();
		this.btnAdd = new DevComponents.DotNetBar.ButtonX();
		this.btnDelete = new DevComponents.DotNetBar.ButtonX();
		this.btnSelect = new DevComponents.DotNetBar.ButtonX();
		((System.ComponentModel.ISupportInitialize)this.dgvRFIDList).BeginInit();
		this.dgvRFIDList.SuspendLayout();
		base.SuspendLayout();
		this.dgvRFIDList.AllowUserToAddRows = false;
		this.dgvRFIDList.AllowUserToDeleteRows = false;
		this.dgvRFIDList.AllowUserToResizeRows = false;
		this.dgvRFIDList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.dgvRFIDList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dgvRFIDList.Columns.AddRange(this.colName, this.colIPAddress, this.colPortNo);
		this.dgvRFIDList.Controls.Add(this.circularProgress);
		dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
		dataGridViewCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
		dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
		dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		this.dgvRFIDList.DefaultCellStyle = dataGridViewCellStyle;
		this.dgvRFIDList.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
		this.dgvRFIDList.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.dgvRFIDList.Location = new System.Drawing.Point(12, 12);
		this.dgvRFIDList.Name = "dgvRFIDList";
		this.dgvRFIDList.RowHeadersVisible = false;
		this.dgvRFIDList.RowTemplate.Height = 21;
		this.dgvRFIDList.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
		this.dgvRFIDList.Size = new System.Drawing.Size(407, 263);
		this.dgvRFIDList.TabIndex = 0;
		this.dgvRFIDList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvRFIDList_CellClick);
		this.dgvRFIDList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvRFIDList_CellValidating);
		this.dgvRFIDList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(dgvRFIDList_EditingControlShowing);
		this.dgvRFIDList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(dgvRFIDList_RowsAdded);
		this.dgvRFIDList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(dgvRFIDList_RowsRemoved);
		this.colName.DataPropertyName = "RFIDName";
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
		this.colName.DefaultCellStyle = dataGridViewCellStyle2;
		this.colName.HeaderText = "名称";
		this.colName.MaxInputLength = 16;
		this.colName.Name = "colName";
		this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.colName.Width = 200;
		this.colIPAddress.AutoOverwrite = true;
		this.colIPAddress.BackColor = System.Drawing.SystemColors.Control;
		this.colIPAddress.BackgroundStyle.Class = "DataGridViewIpAddressBorder";
		this.colIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.colIPAddress.DataPropertyName = "IpAddress";
		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
		this.colIPAddress.DefaultCellStyle = dataGridViewCellStyle3;
		this.colIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
		this.colIPAddress.HeaderText = "IPアドレス";
		this.colIPAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.colIPAddress.Name = "colIPAddress";
		this.colIPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.colIPAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.colIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.colIPAddress.Text = "";
		this.colPortNo.DataPropertyName = "PortNo";
		this.colPortNo.DropDownHeight = 106;
		this.colPortNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.colPortNo.DropDownWidth = 121;
		this.colPortNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.colPortNo.HeaderText = "ポート番号";
		this.colPortNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.colPortNo.IntegralHeight = false;
		this.colPortNo.ItemHeight = 14;
		this.colPortNo.Items.AddRange(new object[2] { "2101", "2102" });
		this.colPortNo.Name = "colPortNo";
		this.colPortNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.colPortNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.colPortNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.circularProgress.BackColor = System.Drawing.Color.Transparent;
		this.circularProgress.BackgroundStyle.BackgroundImageAlpha = 64;
		this.circularProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.circularProgress.Dock = System.Windows.Forms.DockStyle.Fill;
		this.circularProgress.FocusCuesEnabled = false;
		this.circularProgress.Location = new System.Drawing.Point(0, 0);
		this.circularProgress.Name = "circularProgress";
		this.circularProgress.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
		this.circularProgress.ProgressColor = System.Drawing.Color.YellowGreen;
		this.circularProgress.Size = new System.Drawing.Size(407, 263);
		this.circularProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
		this.circularProgress.TabIndex = 0;
		this.btnFind.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.btnFind.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnFind.Location = new System.Drawing.Point(12, 281);
		this.btnFind.Name = "btnFind";
		this.btnFind.Size = new System.Drawing.Size(85, 23);
		this.btnFind.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnFind.TabIndex = 1;
		this.btnFind.Tag = "UNITLIST_FIND";
		this.btnFind.Text = "検索 (&F)";
		this.btnFind.TextColor = System.Drawing.Color.Black;
		this.btnFind.ThemeAware = true;
		this.btnFind.Click += new System.EventHandler(btnFind_Click);
		this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnAdd.Location = new System.Drawing.Point(103, 281);
		this.btnAdd.Name = "btnAdd";
		this.btnAdd.Size = new System.Drawing.Size(85, 23);
		this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnAdd.TabIndex = 2;
		this.btnAdd.Tag = "UNITLIST_ADD";
		this.btnAdd.Text = "追加 (&A)";
		this.btnAdd.TextColor = System.Drawing.Color.Black;
		this.btnAdd.ThemeAware = true;
		this.btnAdd.Click += new System.EventHandler(btnAdd_Click);
		this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnDelete.Enabled = false;
		this.btnDelete.Location = new System.Drawing.Point(194, 281);
		this.btnDelete.Name = "btnDelete";
		this.btnDelete.Size = new System.Drawing.Size(95, 23);
		this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnDelete.TabIndex = 3;
		this.btnDelete.Tag = "UNITLIST_DELETE";
		this.btnDelete.Text = "削除 (&D)";
		this.btnDelete.TextColor = System.Drawing.Color.Black;
		this.btnDelete.ThemeAware = true;
		this.btnDelete.Click += new System.EventHandler(btnDelete_Click);
		this.btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.btnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnSelect.Enabled = false;
		this.btnSelect.Location = new System.Drawing.Point(334, 281);
		this.btnSelect.Name = "btnSelect";
		this.btnSelect.Size = new System.Drawing.Size(85, 23);
		this.btnSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnSelect.TabIndex = 4;
		this.btnSelect.Tag = "UNITLIST_SELECT";
		this.btnSelect.Text = "選択 (&S)";
		this.btnSelect.TextColor = System.Drawing.Color.Black;
		this.btnSelect.ThemeAware = true;
		this.btnSelect.Click += new System.EventHandler(btnSelect_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(430, 310);
		base.Controls.Add(this.btnFind);
		base.Controls.Add(this.btnDelete);
		base.Controls.Add(this.btnAdd);
		base.Controls.Add(this.btnSelect);
		base.Controls.Add(this.dgvRFIDList);
		this.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.MinimumSize = new System.Drawing.Size(446, 349);
		base.Name = "UnitList";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Tag = "UNITLIST_TITLE";
		this.Text = "RFIDリーダ一覧";
		base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(UnitList_FormClosed);
		base.Load += new System.EventHandler(UnitList_Load);
		((System.ComponentModel.ISupportInitialize)this.dgvRFIDList).EndInit();
		this.dgvRFIDList.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
