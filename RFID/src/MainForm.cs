/*
 * Main window of an RFID configuration tool. Every user action handled here is passed on to a
 * MainManager that the constructor creates with the form itself, and that manager reaches the
 * form's controls through the internal accessors at the end of the class. Menu and toolbar
 * commands first call MainControl.EndEdit(false) and go ahead only when it returns true. Grid key
 * and cell events are filtered here (Tab in edit mode, Space on check boxes and the authority
 * button, negative cell indexes) before the manager is called. Each handler logs any exception to
 * ExceptionManager instead of letting it escape.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using CommonLibrary.Common;
using CommonLibrary.Common.Enums;

using CommonLibrary.GlobalHelper.ExceptionManager;

namespace RFID
{
    /// <summary>
    /// RFIDコンフィギュレータ メインウィンドウ
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared controller for the whole form; every event handler and the F10 shortcut call into
        /// it. It is null until the last step of the constructor, so nothing that runs before that
        /// step may rely on it.
        /// </summary>
        public MainManager MainControl;
        #region 内部変数
        /// <summary>
        /// アプリケーションのパス + 起動引数
        /// </summary>
        private static string[] commandLineArguments = null;

        /// <summary>
        /// Controls from here down are created and laid out by InitializeComponent and are null
        /// until it has run. MainManager reaches most of them through the internal accessor
        /// properties below rather than through these fields.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl masterTagCombobox;
        private DevComponents.DotNetBar.ButtonItem mRFIDReset;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private System.Windows.Forms.MdiClient mdiClient1;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.ButtonItem itemFile;
        private DevComponents.DotNetBar.ButtonItem mNew;
        private DevComponents.DotNetBar.ButtonItem mDownload;
        private DevComponents.DotNetBar.ButtonItem mUpload;
        private DevComponents.DotNetBar.ButtonItem mMonitor;
        private DevComponents.DotNetBar.ButtonItem mOpen;
        private DevComponents.DotNetBar.ButtonItem mSave;
        private DevComponents.DotNetBar.ButtonItem itemHelp;
        private DevComponents.DotNetBar.ButtonItem mAbout;
        private DevComponents.DotNetBar.ButtonItem mManual;
        private DevComponents.DotNetBar.Bar barQuickAccess;
        private DevComponents.DotNetBar.SuperTabControl superTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tagListTab;
        private DevComponents.DotNetBar.LabelX lblRFIDName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRFIDName;
        private CommonLibrary.Common.UserControls.WaterMarkText txtUploadPassword;
        private CommonLibrary.Common.UserControls.WaterMarkText txtDownloadPassword;
        private DevComponents.Editors.IpAddressInput ipDefaultGateway;
        private DevComponents.Editors.IpAddressInput ipSubNetMask;
        private DevComponents.DotNetBar.LabelX lblIPAddress;
        private DevComponents.Editors.IpAddressInput ipAddressInput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLanguage;
        private System.Windows.Forms.Splitter splitter1;
        private System.ServiceProcess.ServiceController serviceController1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvTagList;
        private DevComponents.DotNetBar.ButtonX btnRemove;
        private DevComponents.DotNetBar.ButtonX btnUp;
        private DevComponents.DotNetBar.ButtonX btnDown;
        private DevComponents.DotNetBar.ButtonX btnImport;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonItem btnItmNew;
        private DevComponents.DotNetBar.ButtonItem btnItmOpen;
        private DevComponents.DotNetBar.ButtonItem itemOnline;
        private DevComponents.DotNetBar.LabelX lblTotal;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxUploadPassword;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxDownloadPassword;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxICTagTypeV;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxICTagTypeA;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonItem btnItmSave;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxICTagTypeF;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxTagReadSettings;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxPasswordSettings;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxNetworkSettings;
        private DevComponents.DotNetBar.ButtonItem mProperty;
        private DevComponents.DotNetBar.ButtonItem mDownloadAll;
        private DevComponents.DotNetBar.ButtonItem mDownloadTag;
        private DevComponents.DotNetBar.ButtonItem mCommunicationSetting;
        private DevComponents.DotNetBar.ButtonItem mSaveAs;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLED;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBuzzer;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnDownload;
        private DevComponents.DotNetBar.ButtonItem splbtnDownloadAll;
        private DevComponents.DotNetBar.ButtonItem splbtnDownloadTag;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxConnectSettings;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvConnectSettings;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private CommonLibrary.Common.UserControls.WaterMarkText txtUploadPasswordConfirm;
        private CommonLibrary.Common.UserControls.WaterMarkText txtDownloadPasswordConfirm;
        private DevComponents.DotNetBar.LabelX lblTagType;
        private DevComponents.DotNetBar.LabelX lblReadTimeSecond;
        private DevComponents.Editors.IntegerInput itiReadTimeLock;
        /// <summary>
        /// Designer container for the non-visual components that InitializeComponent creates, such
        /// as the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblLockMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLockMode;
        private DevComponents.DotNetBar.ButtonX btnFelicaLiteSettings;
        private DevComponents.DotNetBar.Controls.Slider sldRange;
        private DevComponents.DotNetBar.LabelX lblNear;
        private DevComponents.DotNetBar.LabelX lblFar;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRSSI;
        private DevComponents.DotNetBar.Controls.Slider sldReadTime;
        private DevComponents.DotNetBar.LabelX lblSlow;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReadTime;
        private DevComponents.DotNetBar.LabelX lblQuick;
        private DevComponents.DotNetBar.ButtonX btnMonitor;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDefaultGateway;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSubNetMask;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colEnableDisable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField2;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn colAuthority;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colButton;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colRFIDResetConfirm;
        private DevComponents.DotNetBar.LabelX lblRecommendRSSI;
        private DevComponents.DotNetBar.Controls.GroupPanel csvPanel;
        private DevComponents.DotNetBar.Bar mainmenu;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem rfidReaderTab;
        private System.Windows.Forms.ToolTip ttpMainForm;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colNumber;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colPortNo;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colProtect;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colCommunicationMode;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colParameter;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colAccessControl;
        private DevComponents.DotNetBar.Controls.DataGridViewIpAddressInputColumn colAccessIPAddress;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colMasterTag;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxBuzzer;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxLED;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTurnOffRunning;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// アプリケーションのメインエントリーポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Wraps all startup and the whole message loop, so an exception that escapes either
            // one is logged rather than ending the process unreported.
            try
            {
                // Logging works from here on: the handlers are registered and the log file name is
                // set before anything else runs.
                ExceptionManager.Instance.RegisterErrorLogDelegate();
                ExceptionManager.Instance.ReadValuesFromIniFile();
                // Environment.GetCommandLineArgs puts the executable path at index 0 and the real
                // arguments after it. The array is stored in the static field before the form is
                // built, so code that runs during construction can already read it.
                commandLineArguments = Environment.GetCommandLineArgs();
                // Visual styles must be turned on before any control is created, so this call has
                // to come before new MainForm().
                System.Windows.Forms.Application.EnableVisualStyles();
                // Blocks until the main form closes; when it returns, Main ends and so does the
                // process.
                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                // Reached only when an exception gets out of setup or Application.Run. The log
                // entry keeps the message and stack trace, and Main then returns, so the
                // application ends after logging.
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// インスタクラスス化する時に、初期化
        /// </summary>
        public MainForm()
        {
            // The order matters: the controls must exist before SetTagName and
            // SetDGVButtonCellFont work on them.
            this.InitializeComponent();                         // コンポーネントの初期化
            this.SetTagName();                                  // タグの名前を設置
            this.SetDGVButtonCellFont();                        // DGVボタンセルのフォントを設置
            // The manager is built last and receives this form, so every control it reaches
            // through the accessors already exists when it starts.
            this.MainControl = new MainManager(this);           // メイン制御クラスを呼び出して
        }
        #endregion

        #region MainForm イベント関数
        /// <summary>
        /// 以下のファンクションを用意する
        /// <list type="bullet">
        /// <item>
        /// <description>タブ</description>
        /// </item>
        /// <item>
        /// <description>F10 更新ファンクション</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="msg">ウィンドウメッセージ</param>
        /// <param name="keyData">キーボード参照</param>
        /// <returns>
        /// true : メッセージを処理されたかどうか
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees a key before the focused control does. Returning true here
            // consumes the key; falling through to the base call keeps the normal handling,
            // including after a logged exception.
            try
            {
                switch (keyData)
                {
                    // Tab is redirected only while a cell of the connection grid is being edited.
                    // In any other case, including Tab outside edit mode, the key takes the normal
                    // base path.
                    case Keys.Tab:
                        if (this.dgvConnectSettings.IsCurrentCellInEditMode == true)
                        {
                            // Only rows 0 and 2 of the CommunicationMode column are intercepted.
                            // For example, editing the combo cell in row 0 and pressing Tab asks
                            // SetFocusedCell(dgv, true) for the next cell, makes it current and
                            // swallows the key. An edited cell in row 1 gets the default Tab
                            // handling.
                            if (this.dgvConnectSettings.CurrentCell == this.dgvConnectSettings[(int)ConnectionColumn.CommunicationMode, 0])
                            {
                                this.dgvConnectSettings.CurrentCell = this.MainControl.SetFocusedCell(this.dgvConnectSettings, true);
                                return true;
                            }
                            else if (this.dgvConnectSettings.CurrentCell == this.dgvConnectSettings[(int)ConnectionColumn.CommunicationMode, 2])
                            {
                                // Row 2 does the same but passes false to SetFocusedCell, so which
                                // cell comes next is decided by the manager for each case.
                                this.dgvConnectSettings.CurrentCell = this.MainControl.SetFocusedCell(this.dgvConnectSettings, false);
                                return true;
                            }
                        }
                        // Tab in any other cell or column leaves the switch and reaches the base
                        // handler at the end.
                        break;
                    case Keys.F10:
                        // F10 starts the same upload flow as the menu item and is not passed on,
                        // so the base handler does not also take it to the menu.
                        mUpload_Click(null, null);
                        return true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
            // Every key not consumed above, and every key whose handling threw, goes to the
            // standard form processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// キーが押された時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">メインフォームのKeyをイベントの引数を含む</param>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Space is acted on. The handler never sets e.Handled, so the key still goes
                // on through the grid's own processing after this.
                if (e.KeyCode == Keys.Space)
                {
                    // The grid is taken from sender instead of a fixed field, so one handler can
                    // serve whichever DataGridViewX raised the event.
                    DevComponents.DotNetBar.Controls.DataGridViewX dgv = (DevComponents.DotNetBar.Controls.DataGridViewX)sender;
                    // An editable check box cell has its value flipped directly; for example, true
                    // becomes false. Read-only check box cells are skipped and fall into neither
                    // branch.
                    if (dgv.CurrentCell is DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXCell && !dgv.CurrentCell.ReadOnly)
                    {
                            ((DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXCell)dgv.CurrentCell).Value = !((bool)dgv.CurrentCell.Value);
                    }
                    else if (dgv == this.dgvTagList && dgv.CurrentCell.ColumnIndex == ((int)TagListColumn.AuthorityButton))
                    {
                        // DataGridViewButtonColumnは専用のDataGridViewButtonCellをもっている筈だが、ボタンの標準イベントを簡単に使う方法が分からず、ボタンが表示された時に押しボタンをクリックすると
                        // セル内にFocusが行くのでその時に標準イベントか再度の表示ボタンが押された時に反応させる
                        if (!dgv.CurrentCell.ReadOnly)
                        {
                            // Space on the authority button column of the tag list acts like a
                            // click. colButton_Click reads the current cell itself, so passing
                            // KeyEventArgs as its EventArgs does no harm.
                            this.colButton_Click(sender, e);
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
        /// ATマスターIDの選択ボタンをクリックした時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">メインフォームのClickイベントの引数を含む</param>
        private void colButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The row comes from CurrentCell, not from event arguments, which is what lets
                // both the click and the Space path use this method. Nothing opens when the row's
                // Enable check box is off or while the monitor dialog is open; otherwise the row
                // index and that row's current Authority value go to OpenAuthority.
                if (!((bool)this.dgvTagList[((int)TagListColumn.Enable), this.dgvTagList.CurrentCell.RowIndex].Value) ||
                    GlobalVariable.IsMonitorDialogOpend == true)
                {
                    // 有効になっていない、または送信数値待受ダイアログが表示されている場合は処理しない
                    return;
                }

                // 認証で使用するタグを変更するダイアログを開く。
                this.MainControl.OpenAuthority(this.dgvTagList.CurrentCell.RowIndex, this.dgvTagList[((int)TagListColumn.Authority), this.dgvTagList.CurrentCell.RowIndex].Value);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// ▲ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">メインフォームのClickイベントの引数を含む</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // The manager moves the selected tag row up. Focus is then handed back to the grid so
            // the user can keep working it from the keyboard after clicking the button.
            try
            {
                // テーブル行の上方向に移動
                this.MainControl.UpTagList();
                // DataGridView年にフォーカスをセット
                this.dgvTagList.Focus();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// ▼ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">メインフォームのClickイベントの引数を含む</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Same as the up button but moving the row down; the grid gets focus back afterwards
            // for the same reason.
            try
            {
                // テーブル行の下方向に移動
                this.MainControl.DownTagList();
                // DataGridView年にフォーカスをセット
                this.dgvTagList.Focus();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// インポートボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">メインフォームのClickイベントの引数を含む</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // After the import, the grid gets focus again, as it does after add, remove and
                // the move buttons.
                this.MainControl.ImportTagInfo();
                // DataGridView年にフォーカスをセット
                this.dgvTagList.Focus();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// 追加ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">メインフォームのClickイベントの引数を含む</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The row is added by the manager; this handler only returns focus to the grid
                // afterwards.
                this.MainControl.AddTagInfo();
                // DataGridView年にフォーカスをセット
                this.dgvTagList.Focus();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// 削除ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">メインフォームのClickイベントの引数を含む</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Removal is left entirely to the manager; the grid gets focus back even if
                // nothing was removed.
                this.MainControl.RemoveTagInfo();
                // DataGridView年にフォーカスをセット
                this.dgvTagList.Focus();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// エクスポートボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">メインフォームのClickイベントの引数を含む</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other tag list buttons, export does not move focus back to the grid.
                this.MainControl.ExportTagInfo();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion
        #region ツールバーメニューイベント関数

        #region ファイル
        /// <summary>
        /// [新規]メニューを押された時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">ボタンアイテムの起こされたイベントの引数を含む</param>
        private void btnItmNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Every menu and toolbar command uses this gate: when EndEdit(false) returns
                // false, the command is dropped and nothing else happens.
                if (this.MainControl.EndEdit(false))
                {
                    // Toolbar and menu versions of New make the same call with true, so both give
                    // the same result.
                    this.MainControl.NewProject(true);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [新規]メニューを押された時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">ボタンアイテムの起こされたイベントの引数を含む</param>
        private void mNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu entry for New; it matches btnItmNew_Click line for line, so a change to one
                // should be made to the other.
                if (this.MainControl.EndEdit(false))
                {
                    this.MainControl.NewProject(true);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [開く]メニューを押された時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">ボタンアイテムの起こされたイベントの引数を含む</param>
        private void mOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // An empty path is passed here. The upload flow instead passes a real path
                    // with the last flag set to true, so these two call patterns must be kept
                    // apart.
                    this.MainControl.OpenProject("", false, false);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [開く]メニューを押された時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">ボタンアイテムの起こされたイベントの引数を含む</param>
        private void btnItmOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // Toolbar twin of mOpen_Click with the same arguments.
                    this.MainControl.OpenProject("", false, false);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [名前をつけて保存]メニューを押された時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">ボタンアイテムの起こされたイベントの引数を含む</param>
        private void mSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // SaveProject(true) is Save As and mSave_Click passes false; the flag is the
                    // only difference between the two commands.
                    this.MainControl.SaveProject(true);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [上書き保存]メニューを押された時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">ボタンアイテムの起こされたイベントの引数を含む</param>
        private void mSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // Overwrite save; see mSaveAs_Click for the true case.
                    this.MainControl.SaveProject(false);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [プロパティー]メニューを押された時の処理
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">ボタンアイテムの起こされたイベントの引数を含む</param>
        private void mProperty_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    using RFID.Dialog.Property property = (RFID.Dialog.Property)RFID.Dialog.DialogHelper.Instance.ShowDialog(CommonLibrary.Common.Enums.DialogType.Property, null, null);
                    // ShowDialog returns the dialog object, which is cast to Property and disposed
                    // at the end of this block by the using declaration. NeedRefresh is read after
                    // the dialog has closed but before it is disposed.
                    if (property.NeedRefresh)
                    {
                        // Invalidate only repaints the tag list; no data is reloaded here.
                        this.dgvTagList.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region 通信
        /// <summary>
        /// [RFIDリセット設定をダウンロード]のクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">入力ボタンクリックのイベントに入っているイベントの引数を含む</param>
        private void mDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // Runs the full download through the manager once editing has been ended.
                    this.MainControl.DownloadAll();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [タグリストをダウンロード]のクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">入力ボタンクリックのイベントに入っているイベントの引数を含む</param>
        private void mDownloadTag_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // Tag list only download; it is also gated by EndEdit.
                    this.MainControl.DownloadTag();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [アップロード]のクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">入力ボタンクリックのイベントに入っているイベントの引数を含む</param>
        private void mUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Also reached from the F10 key with null arguments, which is fine because neither
                // argument is used.
                if (this.MainControl.EndEdit(false))
                {
                    using RFID.Dialog.DownUploadProgress dialog = (RFID.Dialog.DownUploadProgress)RFID.Dialog.DialogHelper.Instance.ShowDialog(CommonLibrary.Common.Enums.DialogType.Upload, null, null);
                    // The project is opened only when the progress dialog reports a completed
                    // upload. A cancelled or failed upload just closes the dialog.
                    if (dialog.IsUploadCompleted)
                    {
                        // Opens the file the upload wrote, with the last flag set to true; the
                        // menu Open uses an empty path and false.
                        this.MainControl.OpenProject(dialog.UploadProjectPath, false, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [送信数値待受]のクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">入力ボタンクリックのイベントに入っているイベントの引数を含む</param>
        private void mMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // Starts monitoring through the manager. colButton_Click checks
                    // GlobalVariable.IsMonitorDialogOpend, so tag authority editing stays blocked
                    // while the monitor dialog is open.
                    this.MainControl.Monitor();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [通信設定]のクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">入力ボタンクリックのイベントに入っているイベントの引数を含む</param>
        private void mCommunicationSetting_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // The single argument false goes to the settings dialog, which is disposed as
                    // soon as ShowDialog returns because no result is read from it.
                    RFID.Dialog.DialogHelper.Instance.ShowDialog(CommonLibrary.Common.Enums.DialogType.Setting, new object[] { false }, null).Dispose();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region ヘルプ
        /// <summary>
        /// [RFIDリセットについて]のクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">入力ボタンクリックのイベントに入っているイベントの引数を含む</param>
        private void mAbout_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // The about dialog is shown and disposed at once; nothing is read back from
                    // it.
                    RFID.Dialog.DialogHelper.Instance.ShowDialog(CommonLibrary.Common.Enums.DialogType.About, null, null).Dispose();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// [PDFマニュアル起動]のクリックイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">入力ボタンクリックのイベントに入っているイベントの引数を含む</param>
        private void mManual_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MainControl.EndEdit(false))
                {
                    // Path form: startup folder, separator, CommonConstants.ManualPath, separator,
                    // then the file for the selected language chosen below.
                    string path = Application.StartupPath + System.IO.Path.DirectorySeparatorChar + CommonConstants.ManualPath + System.IO.Path.DirectorySeparatorChar;
                    switch (CommonLibrary.Common.GlobalVariable.SelectedLanguage)
                    {
                        case CommonLibrary.Common.Enums.Language.English:
                            path += CommonConstants.ManualEnglish;
                            break;
                        case CommonLibrary.Common.Enums.Language.Chinese:
                            path += CommonConstants.ManualChinese;
                            break;
                        // Any language other than English or Chinese, including values added
                        // later, gets the Japanese manual.
                        default:
                            path += CommonConstants.ManualJapanese;
                            break;
                    }

                    // Opens the manual file. If the start fails, for example because the file is
                    // missing, the exception is caught and logged and no message is shown.
                    Process.Start(path);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #endregion

        #region グリッドコントロール
        /// <summary>
        /// 通信を取得しのセルの値の変更完了後に発生
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">セルのイベントの引数を含む</param>
        private void dgvConnectSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report an index of -1, and those are filtered out, so the manager
                // only ever gets real data cell coordinates.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                // Column and row indexes are passed as they are; the manager decides what a change
                // in each column means.
                this.MainControl.ConnectSettingsCellValueChanged(e.ColumnIndex, e.RowIndex);

            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// 通信を取得しのセルを押し後に発生
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">セルのイベントの引数を含む</param>
        private void dgvConnectSettings_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The mode display is skipped while a cell is being edited. Unlike
                // CellValueChanged, this path does not filter out -1 header indexes before calling
                // the manager.
                if (!this.dgvConnectSettings.IsCurrentCellInEditMode)
                {
                    this.MainControl.ShowCommunicationMode(e.ColumnIndex, e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion


        /// <summary>
        /// ロックモードコンボボックスのプロパティ
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx CmbLockMode
        {
            // Public, unlike most accessors below, which are internal to the assembly; the combo
            // for the lock mode is returned directly, not a copy.
            get { return this.cmbLockMode; }
        }

        /// <summary>
        /// 認証用タグコンボボックスのプロパティ
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn ColMasterTag
        {
            // Gives the manager the master tag column so it can change that column's item list.
            get { return this.colMasterTag; }
        }

        /// <summary>
        /// IPアドレス用プロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.DataGridViewIpAddressInputColumn ColAccessIPAddress
        {
            get
            {
                // Gives the manager the IP address column of the access settings grid.
                return this.colAccessIPAddress;
            }
        }
        #region Auto-generated Property

        #region 画面コントロール
        /// <summary>
        /// メインメニューのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Bar Mainmenu
        {
            get
            {
                // From here down, each accessor returns its designer field directly, so the
                // manager changes the live controls on this form.
                return this.mainmenu;
            }
        }
        /// <summary>
        /// super tab contorolが含まれたスーパーtabのパネル
        /// </summary>
        internal DevComponents.DotNetBar.SuperTabControlPanel SuperTabControlPanel1
        {
            get
            {
                return this.superTabControlPanel1;
            }
        }

        /// <summary>
        /// RFIDリーダータブのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.SuperTabItem RfidReaderTab
        {
            get
            {
                return this.rfidReaderTab;
            }
        }

        /// <summary>
        /// Lets the manager set tooltip text on this form's controls through the form's single
        /// ToolTip component.
        /// </summary>
        internal System.Windows.Forms.ToolTip TtpMainForm
        {
            get
            {
                return this.ttpMainForm;
            }
        }

        /// <summary>
        /// 認証No用プロパティ
        /// </summary>
         internal DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColNumber
        {
            get
            {
                // Number column of the connection settings grid; it is a label column, so it is
                // display only.
                return this.colNumber;
            }
        }
         /// <summary>
         /// 端末ID用プロパティ
         /// </summary>
         internal DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColPortNo
        {
            get
            {
                return this.colPortNo;
            }
        }
         /// <summary>
         /// 通信回線用プロパティ
         /// </summary>
         internal DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn ColCommunicationMode
        {
            get
            {
                return this.colCommunicationMode;
            }
        }
        /// <summary>
        /// 認証パラメータプロパティ
        /// </summary>
         internal DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn ColParameter
        {
            get
            {
                return this.colParameter;
            }
        }
         /// <summary>
         /// アクセス制御用プロパティ
         /// </summary>
         internal DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn ColAccessControl
        {
            get
            {
                return this.colAccessControl;
            }
        }
        /// <summary>
        /// 送信数値待受ボタンのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX BtnMonitor
        {
            get
            {
                // Lets the manager enable or disable the monitor button.
                return this.btnMonitor;
            }
        }

        /// <summary>
        /// デフォルトゲートウェイのチェックプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX ChkDefaultGateway
        {
            get
            {
                return this.chkDefaultGateway;
            }
        }
        /// <summary>
        /// サブネットマスクのチェックプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX ChkSubNetMask
        {
            get
            {
                return this.chkSubNetMask;
            }
        }
        /// <summary>
        /// RFID連続読出しモードの待ち時間プロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.TextBoxX TxtReadTime
        {
            get
            {
                // Text box that pairs with sldReadTime; the manager reaches both through these two
                // accessors.
                return this.txtReadTime;
            }
        }
        /// <summary>
        /// RFIDの読取り範囲プロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.TextBoxX TxtRSSI
        {
            get
            {
                // Text box that pairs with sldRange for the read range value.
                return this.txtRSSI;
            }
        }
        /// <summary>
        /// RFIDの連続読取モード時間プロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.Slider SldReadTime
        {
            get
            {
                return this.sldReadTime;
            }
        }
        /// <summary>
        /// RFIDの読取り範囲スライダーのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.Slider SldRange
        {
            get
            {
                return this.sldRange;
            }
        }
        /// <summary>
        /// RFID連続読出しモードの待ち時間（秒）プロパティ
        /// </summary>
        internal DevComponents.Editors.IntegerInput ItiReadTimeLock
        {
            get
            {
                return this.itiReadTimeLock;
            }
        }

        /// <summary>
        /// アップロードパスワードの確認入力プロパティ
        /// </summary>
        internal CommonLibrary.Common.UserControls.WaterMarkText TxtUploadPasswordConfirm
        {
            get
            {
                return this.txtUploadPasswordConfirm;
            }
        }
        /// <summary>
        /// ダウンロードパスワードの確認入力プロパティ
        /// </summary>
        internal CommonLibrary.Common.UserControls.WaterMarkText TxtDownloadPasswordConfirm
        {
            get
            {
                return this.txtDownloadPasswordConfirm;
            }
        }

        /// <summary>
        /// 通信設定グリッドのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.DataGridViewX DgvConnectSettings
        {
            get
            {
                // Same grid that ProcessCmdKey and the CellClick and CellValueChanged handlers
                // work on.
                return this.dgvConnectSettings;
            }
        }
        /// <summary>
        /// ダウンロードボタンのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX BtnDownload
        {
            get
            {
                return this.btnDownload;
            }
        }

        /// <summary>
        /// LED有効無効のチック
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX ChkLED
        {
            get
            {
                return this.chkLED;
            }
        }

        /// <summary>
        /// RFID読みとり動作中は、LEDを消灯にする
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX ChkTurnOffRunning
        {
            get
            {
                // Check box for switching the LED off while reading is running, returned alongside
                // ChkLED.
                return this.chkTurnOffRunning;
            }
        }

        /// <summary>
        /// 運転ブザー有効無効のチック
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX ChkBuzzer
        {
            get
            {
                return this.chkBuzzer;
            }
        }

        /// <summary>
        /// Fのチックプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX CbxICTagTypeF
        {
            get
            {
                return this.cbxICTagTypeF;
            }
        }
        /// <summary>
        /// lblTotalのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.LabelX LblTotal
        {
            get
            {
                // Label for the tag list total, exposed so the manager can update the count.
                return this.lblTotal;
            }
        }
        /// <summary>
        /// アップロードパスワード規制のプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX CbxUploadPassword
        {
            get
            {
                return this.cbxUploadPassword;
            }
        }
        /// <summary>
        /// ダウンロードパスワードの規制プロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX CbxDownloadPassword
        {
            get
            {
                return this.cbxDownloadPassword;
            }
        }
        /// <summary>
        /// Vのタグ読取制御プロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX CbxICTagTypeV
        {
            get
            {
                return this.cbxICTagTypeV;
            }
        }
        /// <summary>
        /// Aタグ読取制御プロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.CheckBoxX CbxICTagTypeA
        {
            get
            {
                return this.cbxICTagTypeA;
            }
        }
        /// <summary>
        /// 追加ボタンのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX BtnAdd
        {
            get
            {
                return this.btnAdd;
            }
        }
        /// <summary>
        /// dgvTagListのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.DataGridViewX DgvTagList
        {
            get
            {
                // Same grid whose Enable, Authority and AuthorityButton columns are read by
                // colButton_Click and dgv_KeyDown.
                return this.dgvTagList;
            }
        }
        /// <summary>
        /// 削除ボタンのにプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX BtnRemove
        {
            get
            {
                return this.btnRemove;
            }
        }
        /// <summary>
        ///  上ボタンのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX BtnUp
        {
            get
            {
                return this.btnUp;
            }
        }
        /// <summary>
        /// 下ボタンのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX BtnDown
        {
            get
            {
                return this.btnDown;
            }
        }
        /// <summary>
        /// インポートボタンのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX BtnImport
        {
            get
            {
                return this.btnImport;
            }
        }
        /// <summary>
        /// エクスポートボタンプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX BtnExport
        {
            get
            {
                return this.btnExport;
            }
        }
        /// <summary>
        /// IPAdressのプロパティ
        /// </summary>
        internal DevComponents.Editors.IpAddressInput IpAddressInput
        {
            get
            {
                return this.ipAddressInput;
            }
        }

        /// <summary>
        /// 言語入力のプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.ComboBoxEx CmbLanguage
        {
            get
            {
                return this.cmbLanguage;
            }
        }
        /// <summary>
        /// RFID名入力のプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.TextBoxX TxtRFIDName
        {
            get
            {
                return this.txtRFIDName;
            }
        }
        /// <summary>
        /// アップロードパスワードのプロパティ
        /// </summary>
        internal CommonLibrary.Common.UserControls.WaterMarkText TxtUploadPassword
        {
            get
            {
                return this.txtUploadPassword;
            }
        }
        /// <summary>
        ///ダウンロードパスワードのプロパティ
        /// </summary>
        internal CommonLibrary.Common.UserControls.WaterMarkText TxtDownloadPassword
        {
            get
            {
                return this.txtDownloadPassword;
            }
        }
        /// <summary>
        ///デフォルトゲートウェイのプロパティ
        /// </summary>
        internal DevComponents.Editors.IpAddressInput IpDefaultGateway
        {
            get
            {
                return this.ipDefaultGateway;
            }
        }
        /// <summary>
        /// サブネットマスクのプロパティ
        /// </summary>
        internal DevComponents.Editors.IpAddressInput IpSubNetMask
        {
            get
            {
                return this.ipSubNetMask;
            }
        }
        /// <summary>
        /// タグリストのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.SuperTabItem TagListTab
        {
            get
            {
                return this.tagListTab;
            }
        }
        /// <summary>
        /// クイックアクセスのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Bar BarQuickAccess
        {
            get
            {
                return this.barQuickAccess;
            }
        }
        /// <summary>
        /// スーパーTabコンコントロールのプロパティ
        /// </summary>
        internal DevComponents.DotNetBar.SuperTabControl SuperTabControl
        {
            get
            {
                return this.superTabControl;
            }
        }
        /// <summary>
        ///地パスタグ通過禁止用プロパティ
        /// </summary>
        internal DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn ColProtect
        {
            get
            {
                // Last accessor; it gives the manager the protect check box column.
                return this.colProtect;
            }
        }
        #endregion

        #region 変数
        /// <summary>
        /// データテーブル
        /// </summary>
        private System.Data.DataTable dt;
        #endregion

        #endregion 画面
    }
}
