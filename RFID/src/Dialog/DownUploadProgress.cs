/*
 * Runs one reader operation chosen at construction (upload, download or reset) against the IP
 * address and port picked in the dialog. Load fills the address and port from saved reader
 * settings, or from caller parameters that lock the inputs, sets the title, and restores the saved
 * size and position for that dialog type. Shown then starts the operation at once when parameters
 * were given. Execute calls DialogHelper, saves the address after a successful user-driven run,
 * shows the result and closes. For reset, a one-second timer and an optional background Receive
 * task share the isReceived flag until the user is asked to confirm.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using CommonLibrary.Common;
using CommonLibrary.Common.Enums;
using CommonLibrary.Communication;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.MultiLanguage;

namespace RFID.Dialog
{
    /// <summary>
    /// データ送受信プログレスバーフォーム
    /// </summary>
    public partial class DownUploadProgress : Form
    {
        /// <summary>
        /// ダイアログタイプ
        /// </summary>
        private DialogType dialogType = DialogType.Download;

        /// <summary>
        /// タイマーインスタンス
        /// </summary>
        private System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();

        /// <summary>
        ///　タイマーコントロール
        /// </summary>
        private int count;

        /// <summary>
        /// アップロード後のファイルパス
        /// </summary>
        public string UploadProjectPath = string.Empty;

        /// <summary>
        /// アップロードパラメータ 
        /// Index 0 => IpAddress
        /// Index 1 => PortNo
        /// </summary>
        private object[] parameters;

        /// <summary>
        /// RFID応答受信タスク
        /// </summary>
        private Task task;

        /// <summary>
        /// 受信フラグ
        /// </summary>
        private int isReceived;
        /// <summary>
        /// アップロードが完了したフラグ
        /// </summary>
        public bool IsUploadCompleted = false;

        #region データ送受信プログレスバーフォームコンストラクター
        /// <summary>
        /// 送受信プログレスバーフォームコンストラクター
        /// </summary>
        public DownUploadProgress(DialogType type)
        {
            InitializeComponent();

            this.dialogType = type;
            // Each registration is removed before it is added, so calling this twice still leaves
            // one progress handler and one password handler for this instance on the shared
            // CommunicationManager.
            this.SubscribeEvents();

            this.UploadProjectPath = string.Empty;
        }

        /// <summary>
        /// 送受信プログレスバーフォームコンストラクター
        /// </summary>
        public DownUploadProgress(DialogType type, object[] paras)
        {
            InitializeComponent();

            this.dialogType = type;
            this.SubscribeEvents();
            // A non-null paras switches the dialog into caller-driven mode. Load fills and locks
            // the inputs from it when it has two entries, Shown runs the operation at once, and
            // EnableDisableMaskCondition then leaves the controls alone.
            this.parameters = paras;
            this.UploadProjectPath = string.Empty;
        }
        #endregion

        #region 参照ボタンクリック
        /// <summary>
        /// 参照ボタンクリック
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            try
            {
                using UnitList dlgList = (UnitList)DialogHelper.Instance.ShowDialog(DialogType.RFIDUnitList, new object[ConstantTexts.ONE], null);
                // The unit list may come back with nothing selected. Then rDC is null and the
                // inputs keep their current values. Only the first selected reader is used.
                CommonLibrary.Common.DataSettings.ReaderInfoDC rDC = dlgList.SelectedReaderList.Count == ConstantTexts.ZERO ? null : dlgList.SelectedReaderList[ConstantTexts.ZERO];
                if (rDC != null)
                {
                    this.ipAddressInput.Value = rDC.IpAddress;
                    // GetPortNoIndex turns the saved port text into an index into cmbPortNo, whose
                    // two items are 2101 and 2102.
                    this.cmbPortNo.SelectedIndex = DialogHelper.Instance.GetPortNoIndex(rDC.PortNo);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the cast of the returned dialog to UnitList, is only
                // logged, and the inputs stay as they were.
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region 実行ボタンクリック
        /// <summary>
        /// 実行ボタンクリック
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            try
            {
                // Progress starts at zero for each run. DownUploadProgressChange then moves it as
                // CommunicationManager reports percentages.
                this.progressBar.Value = ConstantTexts.ZERO;
                // Locks inputs and buttons for the run. With caller parameters this changes
                // nothing, because the masking method skips its work when parameters were given.
                EnableDisableMaskCondition(false);

                bool complete = false;
                string message = string.Empty;
                switch (this.dialogType)
                {
                        #region アップロードボタン
                    case DialogType.Upload:
                        // Only the caller-driven upload gets a temporary target path. Otherwise
                        // the empty path is passed by reference for Upload to fill in, also when
                        // an earlier run in this dialog failed after a file was chosen.
                        if (this.parameters != null)
                        {
                            this.UploadProjectPath = GlobalFunction.GetTemporaryFileName(
                                "Temp.kwrc");
                        }
                        else
                        {
                            this.UploadProjectPath = string.Empty;
                        }

                        // The port is parsed from cmbPortNo.Text, giving 2101 or 2102 when an item
                        // is selected. Empty text makes int.Parse throw, and the catch below logs
                        // it and unlocks the inputs. UploadProjectPath is passed by ref, so Upload
                        // can replace it with the path of the file it wrote.
                        this.IsUploadCompleted = DialogHelper.Instance.Upload(
                            new List<object>()
                            {
                                this.ipAddressInput.Value,
                                int.Parse(this.cmbPortNo.Text)
                            }, this.Text, ref this.UploadProjectPath);

                        // IsUploadCompleted and UploadProjectPath are public, so the caller can
                        // still read the outcome after the dialog closes.
                        complete = this.IsUploadCompleted;
                        if (complete)
                        {
                            message = MultiLanguage.Instance.GetText("MESSAGE_28_UPLOAD");
                            if (this.parameters == null)
                            {
                                // Only a successful upload without caller parameters stores the
                                // address and port in the upload reader settings. The next upload
                                // dialog's Load starts from these values.
                                SaveIpAddressPort(DialogHelper.Instance.MainSettingDC.UploadReaderInfo);
                            }
                        }
                        EnableDisableMaskCondition(true);
                        break;
                    #endregion
                        #region ダウンロードボタン
                    case DialogType.Download:
                        // The close box is hidden while DownloadData runs. The finally block shows
                        // it again even if the download throws.
                        this.ControlBox = false;

                        complete = DialogHelper.Instance.DownloadData(
                            new List<object>()
                            {
                                this.ipAddressInput.Value,
                                int.Parse(this.cmbPortNo.Text)
                            });

                        if (complete)
                        {
                            message = MultiLanguage.Instance.GetText("MESSAGE_28_DOWNLOAD");
                            // As for the upload, an address passed in by the caller is not remembered.
                            if (this.parameters == null)
                            {
                                SaveIpAddressPort(DialogHelper.Instance.MainSettingDC.DownloadReaderInfo);
                            }
                        }
                        EnableDisableMaskCondition(true);
                        this.ControlBox = true;
                        break;
                    #endregion
                    #region リセットボタン
                    case DialogType.Reset:
                        // A status of zero or less means the inputs are unlocked at once. A
                        // positive status starts the countdown and keeps the inputs locked until
                        // the timer handler finishes. A status of 2 also starts the background
                        // reply listener.
                        var sendStatus = DialogHelper.Instance.ResetRFID(
                            new List<object>()
                            {
                                this.ipAddressInput.Value,
                                int.Parse(this.cmbPortNo.Text)
                            });
                        if (sendStatus > ConstantTexts.ZERO)
                        {
                            // Stopping and then starting restarts the one-second interval, so the
                            // first tick comes a full second after the starting countdown is
                            // shown.
                            this.myTimer.Stop();

                            // The first text shows MaxDisplaySecond in full. Each tick afterwards
                            // shows MaxDisplaySecond minus the ticks counted so far.
                            this.rtxtMessage.Text = string.Format(
                                MultiLanguage.Instance.GetText("RESET_MESSAGE"),
                                ResetConstants.MaxDisplaySecond.ToString());
                            this.rtxtMessage.Visible = true;

                            this.count = ConstantTexts.ZERO;
                            this.isReceived = ConstantTexts.ZERO;

                            this.myTimer.Start();
                            // The reset address is saved as soon as the command is sent, whether
                            // or not the caller passed parameters, unlike upload and download,
                            // which save only on success.
                            SaveIpAddressPort(DialogHelper.Instance.MainSettingDC.ResetReaderInfo);

                            // With status 2, Receive clears the global reply flag and polls until
                            // a reply sets isReceived to 1. Any other positive status marks the
                            // reply as received at once, so the next tick goes straight to the
                            // confirmation question.
                            if (sendStatus == 2)
                            {
                                this.task = new Task(new Action(Receive));
                                task.Start();
                            }
                            else
                            {
                                this.isReceived = 1;
                            }
                            
                        }
                        else
                        {
                            EnableDisableMaskCondition(true);
                        }
                        break;
                        #endregion
                }

                // Only upload and download set complete. A reset never closes the dialog here; it
                // closes from the timer handler after a confirmed reset.
                if (complete)
                {
                    MessageBox.Show(
                        string.Format(MultiLanguage.Instance.GetText("MESSAGE_28"), message),
                        MultiLanguage.Instance.GetText("MAIN_FORM"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Closing raises FormClosed, which detaches the CommunicationManager handlers
                    // and stores the window size and position.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
                // The inputs locked at the start are given back, so the user can try again.
                EnableDisableMaskCondition(true);
            }
            finally
            {
                // Restores the close box on every path, including a thrown exception. Only the
                // download branch hides it.
                ControlBox = true;
            }
        }
        #endregion

        #region 受信タイマー
        /// <summary>
        /// 受信タイマー
        /// </summary>
        private void myTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // count is the number of one-second ticks since the reset was sent. For example,
                // if MaxDisplaySecond were 30, the third tick would show 27. Once count passes
                // MaxDisplaySecond, the text stops changing.
                count++;

                // isReceived is 0 while a reply is still awaited. It is set to 1 by Receive, by
                // the Execute handler for statuses other than 2, on timeout, or on close.
                if (this.isReceived == 0)
                {
                    // Display remaining time
                    if ((ResetConstants.MaxDisplaySecond - count) >= ConstantTexts.ZERO)
                    {
                        this.rtxtMessage.Text = string.Format(
                        MultiLanguage.Instance.GetText("RESET_MESSAGE"),
                        (ResetConstants.MaxDisplaySecond - count).ToString());
                    }

                    // Checking receive action if time is more than 30sec
                    if (count == ResetConstants.MaxWaitSecond)
                    {
                        // count rises by one per tick, so the MaxWaitSecond test matches exactly
                        // once per run. Setting isReceived to 1 here also ends the Receive loop at
                        // its next check. Because the timer is stopped, the confirmation branch
                        // below is not reached after a timeout.
                        this.myTimer.Stop();

                        this.isReceived = ConstantTexts.ONE;                        

                        // Check if command has been replied
                        if(GlobalVariable.IsReplied == false)
                        {
                            // IsReplied is a shared global that Receive clears before it polls.
                            // For statuses other than 2, Receive never ran, so the flag keeps
                            // whatever value it had before.
                            MessageBox.Show(
                            string.Format(MultiLanguage.Instance.GetText("MESSAGE_31"), string.Empty),
                            MultiLanguage.Instance.GetText("MAIN_FORM"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        this.rtxtMessage.Text = string.Empty;
                        this.rtxtMessage.Visible = false;

                        this.count = ConstantTexts.ZERO;

                        EnableDisableMaskCondition(true);
                        
                    }
                }
                else
                {
                    // Stop the timer
                    this.myTimer.Stop();

                    // Reached on the first tick after a reply is flagged. The timer stops here, so
                    // the question is asked at most once per run.
                    this.count = ConstantTexts.ZERO;

                    if (this.isReceived > ConstantTexts.ZERO)
                    {
                        // Yes runs ResetRFIDExecute(true) and closes the dialog only when that
                        // returns true. No runs ResetRFIDExecute(false) and keeps the dialog open.
                        DialogResult dr = MessageBox.Show(
                            MultiLanguage.Instance.GetText("MESSAGE_32"),
                            MultiLanguage.Instance.GetText("MAIN_FORM"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dr == DialogResult.Yes)
                        {
                            // When execution returns false, the dialog stays open and the inputs
                            // are unlocked below for another attempt.
                            if (DialogHelper.Instance.ResetRFIDExecute(true))
                            {
                                MessageBox.Show(
                                string.Format(
                                MultiLanguage.Instance.GetText("MESSAGE_28"),
                                MultiLanguage.Instance.GetText("MESSAGE_28_RESET")),
	                            MultiLanguage.Instance.GetText("MAIN_FORM"),
	                            MessageBoxButtons.OK,
	                            MessageBoxIcon.Information);

                                this.Close();
                            }
                        }
                        else if (dr == DialogResult.No)
                        {
                            DialogHelper.Instance.ResetRFIDExecute(false);
                        }
                    }

                    EnableDisableMaskCondition(true);

                    this.rtxtMessage.Text = string.Empty;
                    this.rtxtMessage.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region ファイルアップロード/ファイル銀ダウンロードフォームロード
        /// <summary>
        /// ファイルアップロード/ファイル銀ダウンロードフォームロード
        /// </summary>
        private void DownUploadProgress_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is set after UpdateStrings, so the type-specific title is the one that
                // remains.
                MultiLanguage.Instance.UpdateStrings(this, null);

                // Index 0 is the 2101 item. The saved settings or caller parameters applied below
                // may change it.
                this.cmbPortNo.SelectedIndex = 0;       // 初期値を2101とする

                switch (this.dialogType)
                {
                    #region アップロードボタン
                    case DialogType.Upload:
                        // With caller parameters the saved upload address is skipped, because
                        // EnableUploadDialog fills the inputs from the parameters instead.
                        if (this.parameters == null)
                        {
                            InitIpAddressPort(DialogHelper.Instance.MainSettingDC.UploadReaderInfo);
                        }

                        this.Text = MultiLanguage.Instance.GetText("UPLOAD_TITLE");
                        this.rtxtMessage.Visible = false;
                        this.progressBar.Visible = true;
                        break;
                    #endregion
                    #region ダウンロードボタン
                    case DialogType.Download:
                    // Any type other than Upload or Reset is handled as a download, here and in
                    // GetIniKey.
                    default:
                        InitIpAddressPort(DialogHelper.Instance.MainSettingDC.DownloadReaderInfo);
                        this.Text = MultiLanguage.Instance.GetText("DOWNLOAD_TITLE");
                        this.rtxtMessage.Visible = false;
                        this.progressBar.Visible = true;
                        break;
                    #endregion
                    #region リセットボタン
                    case DialogType.Reset:
                        InitIpAddressPort(DialogHelper.Instance.MainSettingDC.ResetReaderInfo);
                        this.Text = MultiLanguage.Instance.GetText("RESET_TITLE");
                        this.rtxtMessage.Visible = false;
                        this.progressBar.Visible = false;

                        // Only reset dialogs hook the tick handler. Removing it before adding
                        // keeps a single registration if Load runs more than once.
                        this.myTimer.Interval = 1000;
                        this.myTimer.Tick -= new EventHandler(myTimer_Tick);
                        this.myTimer.Tick += new EventHandler(myTimer_Tick);
                        break;
                    #endregion
                }

                // Runs after the saved settings are applied, so caller parameters override them.
                EnableUploadDialog();

                // Size and position are stored per dialog type. A missing key passes an empty
                // string to SetSizePosition.
                string key = GetIniKey();
                string keyValue = DialogHelper.Instance.MainSettingDC.DialogInfoList.ContainsKey(key) ?
                    DialogHelper.Instance.MainSettingDC.DialogInfoList[key] : string.Empty;
                GlobalFunction.SetSizePosition(this, keyValue, false);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region ファイルアップロード/ファイル銀ダウンロードフォームシェロード
        /// <summary>
        /// ファイルアップロード/ファイル銀ダウンロードフォームシェロード
        /// </summary>
        private void DownUploadProgress_Shown(object sender, EventArgs e)
        {
            try
            {
                if (this.parameters != null)
                {
                    // Caller-driven dialogs run the operation as soon as they appear. The null
                    // sender and args are not read by the handler.
                    btnExecute_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region ファイルアップロード/ファイル銀ダウンロードフォームクロード
        /// <summary>
        /// ファイルアップロード/ファイル銀ダウンロードフォームクロード
        /// </summary>
        private void DownUploadProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Detaching here stops progress and password callbacks from CommunicationManager
                // from reaching a closed form.
                UnsubscribeEvents();

                if (this.dialogType == DialogType.Reset)
                {
                    // Setting isReceived to 1 also ends the Receive polling loop at its next
                    // check, so the task does not keep polling after the dialog is gone.
                    this.myTimer.Stop();
                    this.isReceived = ConstantTexts.ONE;
                }

                // The indexer adds the key on the first close and overwrites it on later ones.
                DialogHelper.Instance.MainSettingDC.DialogInfoList[GetIniKey()] =
                    GlobalFunction.HoldPositionSize(this, false);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region ファイルアップロード/ファイル銀ダウンロード時にプログレスバー制御
        /// <summary>
        /// ファイルアップロード/ファイル銀ダウンロード時にプログレスバー制御
        /// </summary>
        /// <param name="perc">パーセンテージ</param>
        private void DownUploadProgressChange(int perc)
        {
            try
            {
                // Any exception from setting the value is logged here rather than passed back to
                // CommunicationManager, which raised the event.
                this.progressBar.Value = perc;
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region パスワードダイアログ
        /// <summary>
        /// パスワードダイアログ表示
        /// </summary>
        /// <param name="password">パスワード文字列</param>
        /// <returns>パスワードパラメータ</returns>
        private string ShowPasswordComfirmDialog(string password)
        {
            string result = string.Empty;
            try
            {
                // If showing the dialog fails, the empty string is returned to
                // CommunicationManager as the result.
                result = DialogHelper.Instance.ShowPasswordDialog(password, null);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
            return result;
        }
        #endregion

        #region タスク受信
        /// <summary>
        /// 設定データ受信
        /// </summary>
        private void Receive()
        {
            // The delegate lets ResetRFIDReceive show message boxes owned by this form while it
            // runs on the task's thread.
            Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> showMessage = (message, type, icon) =>
            {
                return DialogHelper.Instance.ShowMessage(this, message, type, icon);
            };

            // init reply flag
            GlobalVariable.IsReplied = false;

            // The loop polls once per second. It ends when a poll returns 1, or when the timer
            // handler or FormClosed sets isReceived to a nonzero value.
            while (this.isReceived == ConstantTexts.ZERO)
            {
                var result = DialogHelper.Instance.ResetRFIDReceive(showMessage);
                if (result == ConstantTexts.ONE)
                {
                    this.isReceived = result;
                    break;
                }

                Thread.Sleep(1000);
            }
        }

        #endregion

        #region 画面のイベント購読
        /// <summary>
        /// 画面のイベント購読
        /// </summary>
        private void SubscribeEvents()
        {
            CommunicationManager.Instance.DownloadUploadProgressControlEvent -= new CommunicationManager.DownloadUploadProgressControl(DownUploadProgressChange);
            CommunicationManager.Instance.DownloadUploadProgressControlEvent += new CommunicationManager.DownloadUploadProgressControl(DownUploadProgressChange);

            CommunicationManager.Instance.ShowPasswordDialog -= new CommunicationManager.ShowConfirmDialog(ShowPasswordComfirmDialog);
            CommunicationManager.Instance.ShowPasswordDialog += new CommunicationManager.ShowConfirmDialog(ShowPasswordComfirmDialog);
        }
        #endregion

        #region 登録プログレスダイアログのイベント購読取消し
        /// <summary>
        /// 登録プログレスダイアログのイベント購読取消し
        /// </summary>
        private void UnsubscribeEvents()
        {
            // Delegates built from the same method and target compare equal, so these removals
            // detach the handlers that SubscribeEvents added.
            CommunicationManager.Instance.DownloadUploadProgressControlEvent -= new CommunicationManager.DownloadUploadProgressControl(this.DownUploadProgressChange);
            CommunicationManager.Instance.ShowPasswordDialog -= new CommunicationManager.ShowConfirmDialog(ShowPasswordComfirmDialog);
        }
        #endregion

        #region コントロールの有効化
        /// <summary>
        /// コントロールの有効化
        /// </summary>
        private void EnableUploadDialog()
        {
            // Only an array of exactly two entries fills and locks the inputs. Entry 0 must be the
            // address string, and entry 1 the port as a string such as "2101", for the casts to
            // succeed.
            if (this.parameters != null
                && this.parameters.Length == ConstantTexts.TWO)
            {
                this.ipAddressInput.Enabled = false;
                this.ipAddressInput.Value = (string)this.parameters[0];
                this.cmbPortNo.Enabled = false;
                this.cmbPortNo.SelectedIndex = DialogHelper.Instance.GetPortNoIndex((string)this.parameters[ConstantTexts.ONE]);

                this.btnRef.Enabled = false;
                // The execute button stays disabled because Shown runs the operation itself.
                this.btnExecute.Enabled = false;
            }
        }
        #endregion

        #region コントロールの有効化
        /// <summary>
        /// コントロールの有効化
        /// </summary>
        private void EnableDisableMaskCondition(bool enable)
        {
            // Because this does nothing when parameters were given, controls locked by
            // EnableUploadDialog stay locked for the life of the dialog.
            if (this.parameters == null)
            {
                this.ipAddressInput.Enabled = enable;
                this.cmbPortNo.Enabled = enable;

                this.btnRef.Enabled = enable;
                this.btnExecute.Enabled = enable;
            }
        }
        #endregion

        #region iniファイルから読んだIPAddress情報及びポート番号を初期化
        /// <summary>
        /// iniファイルから読んだIPAddress情報及びポート番号を初期化
        /// </summary>
        /// <param name="dc">設定データ</param>
        private void InitIpAddressPort(CommonLibrary.Common.DataSettings.ReaderInfoDC dc)
        {
            this.ipAddressInput.Value = dc.IpAddress;
            this.cmbPortNo.SelectedIndex = DialogHelper.Instance.GetPortNoIndex(dc.PortNo);
        }
        #endregion

        #region iniファイルから読んだIPAddress情報及びポート番号を保存
        /// <summary>
        /// iniファイルから読んだIPAddress情報及びポート番号を保存
        /// </summary>
        /// <param name="dc">設定データ</param>
        private void SaveIpAddressPort(CommonLibrary.Common.DataSettings.ReaderInfoDC dc)
        {
            // Writes into the reader settings object passed in. The port is stored as its combo
            // text, for example "2102", matching what InitIpAddressPort reads back.
            dc.IpAddress = this.ipAddressInput.Value;
            dc.PortNo = this.cmbPortNo.Text;
        }
        #endregion

        #region 保存Iniキー
        /// <summary>
        /// 保存Iniキー
        /// </summary>
        /// <returns>キー文字列</returns>
        private string GetIniKey()
        {
            // The key names this dialog's size and position entry in DialogInfoList. Load reads it
            // and FormClosed writes it.
            string key = string.Empty;
            switch (this.dialogType)
            {
                case DialogType.Upload:
                    key = "Upload";
                    break;
                case DialogType.Download:
                default:
                    key = "Download";
                    break;
                case DialogType.Reset:
                    key = "Reset";
                    break;
            }

            return key;
        }
        #endregion :保存Iniキー
    }
}
